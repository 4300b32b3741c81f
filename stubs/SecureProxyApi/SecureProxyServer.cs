// Stand-in for the secure proxy API the app talks to (not part of the app). Run it with
//   dotnet run --project stubs/SecureProxyApi -- --data stubs/SecureProxyApi/sampledata.json --port 5080
// or start it inside a test process with SecureProxyServer.Create(dataFile, 0).
using Microsoft.AspNetCore.Hosting.Server;
using Microsoft.AspNetCore.Hosting.Server.Features;
using Newtonsoft.Json;
using SecureProxyApi.Auth;
using SecureProxyApi.Data;
using SecureProxyApi.Routes;

namespace SecureProxyApi;

public static class SecureProxyServer
{
    public const int DefaultPort = 5080;

    /// <summary>The sample data file, copied beside this assembly (and beside a project that references it).</summary>
    public static string SampleDataFile => Path.Combine(AppContext.BaseDirectory, "sampledata.json");

    public static async Task<int> Main(string[] args)
    {
        string dataFile = SampleDataFile;
        int port = DefaultPort;
        for (int i = 0; i < args.Length; i++)
        {
            if (args[i] == "--data" && i + 1 < args.Length)
            {
                dataFile = args[++i];
            }
            else if (args[i] == "--port" && i + 1 < args.Length && int.TryParse(args[i + 1], out var p))
            {
                port = p;
                i++;
            }
            else
            {
                Console.Error.WriteLine("usage: SecureProxyApi [--data FILE.json] [--port PORT]");
                return 2;
            }
        }

        var app = Create(dataFile, port);
        await app.StartAsync();
        Console.WriteLine($"Secure proxy API stand-in listening on {app.BaseAddress()} (data: {Path.GetFullPath(dataFile)})");
        await app.WaitForShutdownAsync();
        return 0;
    }

    /// <summary>A server on 127.0.0.1:port (0: a free port) with the data of dataFile. Call StartAsync,
    /// then BaseAddress() for the address it got.</summary>
    public static WebApplication Create(string dataFile, int port) => Create(DataStore.Load(dataFile), port);

    /// <summary>As Create(dataFile, port), with data already loaded (a test may change it first). The
    /// store and the TokenService are in app.Services.</summary>
    public static WebApplication Create(DataStore store, int port)
    {
        var builder = WebApplication.CreateSlimBuilder(new WebApplicationOptions { Args = Array.Empty<string>() });
        builder.Logging.SetMinimumLevel(LogLevel.Warning);
        builder.WebHost.ConfigureKestrel(options => options.Listen(System.Net.IPAddress.Loopback, port));
        builder.Services.AddSingleton(store);
        builder.Services.AddSingleton<TokenService>();

        var app = builder.Build();
        app.Use(async (context, next) =>
        {
            try
            {
                await next(context);
            }
            catch (JsonException e) when (!context.Response.HasStarted)
            {
                await Json.Status(StatusCodes.Status400BadRequest, new TokenError("invalid_request", "The body is not valid JSON: " + e.Message))
                    .ExecuteAsync(context);
            }
        });
        app.MapTokenRoutes();
        app.MapAccountRoutes();
        app.MapSystemRoutes();
        app.MapProviderRoutes();
        app.MapRegistrationRoutes();
        app.MapDashboardRoutes();
        app.MapNotificationRoutes();
        app.MapContactUsRoutes();
        app.MapTreatmentPlanRoutes();
        app.MapReturnToWorkRoutes();
        app.MapPolicyConsultationRoutes();
        app.MapPaymentRoutes();
        app.MapClaimRoutes();
        app.MapLetterRoutes();
        app.MapSystemEventRoutes();
        app.MapUserProfileRoutes();
        app.MapRightToElectRoutes();
        app.MapDirectDepositRoutes();
        app.MapExpenseRoutes();
        app.MapInjuryReportRoutes();
        app.MapCommunicationSupportRoutes();
        return app;
    }

    /// <summary>The address a started server listens on, e.g. "http://127.0.0.1:5080".</summary>
    public static string BaseAddress(this WebApplication app)
    {
        var addresses = app.Services.GetRequiredService<IServer>().Features.Get<IServerAddressesFeature>()?.Addresses;
        return addresses?.FirstOrDefault() ?? throw new InvalidOperationException("The server has not been started.");
    }
}
