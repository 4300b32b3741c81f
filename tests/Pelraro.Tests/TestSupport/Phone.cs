using System.Diagnostics;
using Microsoft.AspNetCore.Builder;
using SecureProxyApi;
using SecureProxyApi.Data;

// Each app test runs a phone and a server; run at once they starve each other of the machine.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Pelraro.Tests.TestSupport;

/// <summary>
/// The app as a user runs it: the server stand-in in this process on a free loopback port, and
/// the app started by its own MauiProgram on the phone stand-in (DeviceHost, a child process),
/// driven by the phone's commands. Each test gets its own server data and phone storage.
/// </summary>
public sealed class Phone : IAsyncDisposable
{
    readonly WebApplication _server;
    readonly string _dataDir = Directory.CreateTempSubdirectory("phone").FullName;

    /// <summary>The phone stand-in in its own build output (bin/CONFIGURATION/net10.0, as this assembly).</summary>
    static readonly string DeviceHost = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "..", "..", "..", "..", "..",
        "stubs", "DeviceHost", "bin", new DirectoryInfo(Path.TrimEndingDirectorySeparator(AppContext.BaseDirectory)).Parent!.Name, "net10.0", "DeviceHost.dll"));

    public DataStore Store { get; }

    /// <summary>A line of RunAsync's commands: once the phone has run those before it, the server stops.</summary>
    public const string StopServer = "# the server stops";

    public string ServerAddress => _server.BaseAddress();

    Phone(DataStore store, WebApplication server)
    {
        Store = store;
        _server = server;
    }

    public static async Task<Phone> StartAsync()
    {
        var store = DataStore.Load(SecureProxyServer.SampleDataFile);
        var server = SecureProxyServer.Create(store, 0);
        await server.StartAsync();
        return new Phone(store, server);
    }

    /// <summary>
    /// Starts the app, runs the commands (one a line) and quits; returns what the phone printed.
    /// The phone's storage is kept between runs, as a phone keeps it between starts.
    /// </summary>
    public async Task<string> RunAsync(params string[] commands)
    {
        var start = new ProcessStartInfo("dotnet", $"\"{DeviceHost}\" --server {ServerAddress}")
        {
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
        };
        start.Environment["DEVICEHOST_DATA"] = _dataDir;
        using var process = Process.Start(start)!;
        var output = new System.Text.StringBuilder();
        var pages = 0; // the phone ends its start and each command with the page's title
        process.OutputDataReceived += (_, e) => { output.AppendLine(e.Data); if (e.Data?.StartsWith("page:") == true) Interlocked.Increment(ref pages); };
        process.BeginOutputReadLine();
        var errors = process.StandardError.ReadToEndAsync();
        var sent = 0;
        foreach (var command in commands.Append("quit"))
        {
            if (command == StopServer)
            {
                while (Volatile.Read(ref pages) <= sent && !process.HasExited) await Task.Delay(50);
                await _server.StopAsync();
            }
            else sent++;
            await process.StandardInput.WriteLineAsync(command);
        }
        process.StandardInput.Close();
        using var timeout = new CancellationTokenSource(TimeSpan.FromMinutes(2));
        await process.WaitForExitAsync(timeout.Token);
        return output + await errors;
    }

    public async ValueTask DisposeAsync()
    {
        await _server.StopAsync();
        await _server.DisposeAsync();
        Directory.Delete(_dataDir, true);
    }
}
