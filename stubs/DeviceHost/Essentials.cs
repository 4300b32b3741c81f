// The phone stand-in (not part of the app): what a phone platform gives MAUI Essentials. On plain
// net10.0 these static APIs throw NotImplementedInReferenceAssemblyException; the host hands each
// one an implementation through Essentials' own internal SetDefault/SetCurrent hooks (reflection,
// inside the host only). Preferences and SecureStorage persist as JSON files between runs.
using System.Reflection;
using System.Text.Json;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.ApplicationModel.Communication;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Media;
using Microsoft.Maui.Networking;
using Microsoft.Maui.Storage;

namespace DeviceHost;

static class Essentials
{
    public static void Install(string dataDir, Assembly app, MainLoop loop)
    {
        var outside = new Outside();
        Set(typeof(Preferences), "SetDefault", new JsonPreferences(Path.Combine(dataDir, "preferences.json")));
        Set(typeof(SecureStorage), "SetDefault", new JsonSecureStorage(Path.Combine(dataDir, "securestorage.json")));
        Set(typeof(AppInfo), "SetCurrent", new PhoneAppInfo(app));
        Set(typeof(DeviceInfo), "SetCurrent", new PhoneDeviceInfo());
        Set(typeof(DeviceDisplay), "SetCurrent", new PhoneDisplay());
        Set(typeof(Connectivity), "SetCurrent", new PhoneConnectivity());
        Set(typeof(FileSystem), "SetCurrent", new PhoneFileSystem(dataDir));
        Set(typeof(Launcher), "SetDefault", outside);
        Set(typeof(Browser), "SetDefault", outside);
        Set(typeof(Email), "SetDefault", outside);
        Set(typeof(PhoneDialer), "SetDefault", outside);
        // Named font sizes ("Small", "Large") come from the platform's font settings.
        Microsoft.Maui.Controls.DependencyService.RegisterSingleton<Microsoft.Maui.Controls.Internals.IFontNamedSizeService>(new PhoneFontSizes());
        Set(typeof(MediaPicker), "SetDefault", new PhoneCamera(Path.Combine(dataDir, "cache")));
        Set(typeof(Microsoft.Maui.Devices.Sensors.Geocoding), "SetCurrent", new PlaceGeocoder(Path.Combine(AppContext.BaseDirectory, "places.json")));
        // MAUI bridges MainThread to the app's dispatcher when the app is built; set it now too, so
        // code that runs before that (MauiProgram itself) finds it.
        typeof(MainThread).GetMethod("SetCustomImplementation", BindingFlags.Static | BindingFlags.NonPublic)!
            .Invoke(null, new object[] { (Func<bool>)(() => !loop.IsDispatchRequired), (Action<Action>)(a => loop.Dispatch(a)) });
    }

    static void Set(Type api, string setter, object impl) =>
        (api.GetMethod(setter, BindingFlags.Static | BindingFlags.NonPublic)
            ?? throw new MissingMethodException(api.FullName, setter)).Invoke(null, new[] { impl });

    static string Env(string name, string fallback) =>
        Environment.GetEnvironmentVariable(name) is { Length: > 0 } v ? v : fallback;

    /// <summary>A JSON file of name -> value, written whole on every change.</summary>
    sealed class JsonFile
    {
        readonly string _path;
        public readonly Dictionary<string, JsonElement> Values;
        public JsonFile(string path)
        {
            _path = path;
            Values = File.Exists(path)
                ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(path)) ?? new()
                : new();
        }
        public void Save()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(_path)!);
            File.WriteAllText(_path, JsonSerializer.Serialize(Values, new JsonSerializerOptions { WriteIndented = true }));
        }
    }

    sealed class JsonPreferences : IPreferences
    {
        readonly JsonFile _file;
        readonly object _lock = new();
        public JsonPreferences(string path) => _file = new JsonFile(path);
        static string Key(string key, string sharedName) => string.IsNullOrEmpty(sharedName) ? key : sharedName + "/" + key;

        public bool ContainsKey(string key, string sharedName = null) { lock (_lock) return _file.Values.ContainsKey(Key(key, sharedName)); }
        public void Remove(string key, string sharedName = null) { lock (_lock) { _file.Values.Remove(Key(key, sharedName)); _file.Save(); } }
        public void Clear(string sharedName = null)
        {
            lock (_lock)
            {
                foreach (var k in _file.Values.Keys.Where(k => string.IsNullOrEmpty(sharedName) ? !k.Contains('/') : k.StartsWith(sharedName + "/")).ToList())
                    _file.Values.Remove(k);
                _file.Save();
            }
        }
        public void Set<T>(string key, T value, string sharedName = null)
        {
            lock (_lock)
            {
                if (value is null) _file.Values.Remove(Key(key, sharedName)); // as on a phone: null removes
                else _file.Values[Key(key, sharedName)] = JsonSerializer.SerializeToElement(value);
                _file.Save();
            }
        }
        public T Get<T>(string key, T defaultValue, string sharedName = null)
        {
            lock (_lock)
            {
                if (!_file.Values.TryGetValue(Key(key, sharedName), out var v)) return defaultValue;
                try { return v.Deserialize<T>(); } catch (Exception) { return defaultValue; }
            }
        }
    }

    /// <summary>
    /// Values are written to the JSON file as plain text, unlike MAUI's SecureStorage on a phone,
    /// which encrypts them with the platform's key store.
    /// </summary>
    sealed class JsonSecureStorage : ISecureStorage
    {
        readonly JsonFile _file;
        public JsonSecureStorage(string path) => _file = new JsonFile(path);
        public Task<string> GetAsync(string key)
        {
            lock (_file) return Task.FromResult(_file.Values.TryGetValue(key, out var v) ? v.GetString() : null);
        }
        public Task SetAsync(string key, string value)
        {
            lock (_file) { _file.Values[key] = JsonSerializer.SerializeToElement(value ?? throw new ArgumentNullException(nameof(value))); _file.Save(); }
            return Task.CompletedTask;
        }
        public bool Remove(string key) { lock (_file) { bool r = _file.Values.Remove(key); _file.Save(); return r; } }
        public void RemoveAll() { lock (_file) { _file.Values.Clear(); _file.Save(); } }
    }

    /// <summary>From the app assembly's attributes (a phone reads them from the app's manifest).</summary>
    sealed class PhoneAppInfo : IAppInfo
    {
        public PhoneAppInfo(Assembly app)
        {
            var n = app.GetName();
            Name = Env("DEVICEHOST_APP_NAME", app.GetCustomAttribute<AssemblyTitleAttribute>()?.Title ?? n.Name);
            PackageName = Env("DEVICEHOST_APP_ID", n.Name!.ToLowerInvariant());
            var informational = app.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion?.Split('+')[0];
            VersionString = Env("DEVICEHOST_APP_VERSION", informational ?? n.Version?.ToString(3) ?? "1.0");
            BuildString = Env("DEVICEHOST_APP_BUILD", "1");
            Version = Version.TryParse(VersionString.Split('-')[0], out var v) ? v : new Version(1, 0);
        }
        public string PackageName { get; }
        public string Name { get; }
        public string VersionString { get; }
        public Version Version { get; }
        public string BuildString { get; }
        /// <summary>
        /// Always Light in this stub, whereas MAUI reports the theme the device is set to.
        /// </summary>
        public AppTheme RequestedTheme => AppTheme.Light;
        public AppPackagingModel PackagingModel => AppPackagingModel.Packaged;
        public LayoutDirection RequestedLayoutDirection => LayoutDirection.LeftToRight;
        public void ShowSettingsUI() => Console.WriteLine("[phone] app settings opened");
    }

    sealed class PhoneDeviceInfo : IDeviceInfo
    {
        public string Model => "DeviceHost";
        public string Manufacturer => "DeviceHost";
        public string Name => "DeviceHost phone";
        public string VersionString => "14";
        public Version Version => new(14, 0);
        public DevicePlatform Platform => DevicePlatform.Create(Env("DEVICEHOST_PLATFORM", "Android"));
        public DeviceIdiom Idiom => DeviceIdiom.Phone;
        public DeviceType DeviceType => DeviceType.Virtual;
    }

    sealed class PhoneDisplay : IDeviceDisplay
    {
        public bool KeepScreenOn { get; set; }
        /// <summary>
        /// A fixed portrait display whose MainDisplayInfoChanged is never raised, unlike MAUI,
        /// which raises it when the screen rotates or changes.
        /// </summary>
        public DisplayInfo MainDisplayInfo { get; } = new(1080, 2400, 2.75, DisplayOrientation.Portrait, DisplayRotation.Rotation0, 60);
        public event EventHandler<DisplayInfoChangedEventArgs> MainDisplayInfoChanged;
    }

    sealed class PhoneConnectivity : IConnectivity
    {
        public IEnumerable<ConnectionProfile> ConnectionProfiles => new[] { ConnectionProfile.WiFi };
        /// <summary>
        /// Always reports Internet over WiFi and never raises ConnectivityChanged, unlike MAUI,
        /// which follows the device's real network state.
        /// </summary>
        public NetworkAccess NetworkAccess => NetworkAccess.Internet;
        public event EventHandler<ConnectivityChangedEventArgs> ConnectivityChanged;
    }

    sealed class PhoneFileSystem : IFileSystem
    {
        public PhoneFileSystem(string dataDir)
        {
            AppDataDirectory = Directory.CreateDirectory(Path.Combine(dataDir, "files")).FullName;
            CacheDirectory = Directory.CreateDirectory(Path.Combine(dataDir, "cache")).FullName;
        }
        public string CacheDirectory { get; }
        public string AppDataDirectory { get; }
        // The app package's raw assets: looked for beside the host's binaries.
        static string PackagePath(string name) => new[] { name, Path.Combine("Resources", "Raw", name) }
            .Select(p => Path.Combine(AppContext.BaseDirectory, p)).FirstOrDefault(File.Exists);
        public Task<Stream> OpenAppPackageFileAsync(string filename) =>
            Task.FromResult<Stream>(File.OpenRead(PackagePath(filename) ?? throw new FileNotFoundException(filename)));
        public Task<bool> AppPackageFileExistsAsync(string filename) => Task.FromResult(PackagePath(filename) != null);
    }

    /// <summary>The camera and the photo library: a photo taken or chosen is a blank placeholder
    /// image file (a 1x1 PNG) written to the cache, and printed.</summary>
    sealed class PhoneCamera : IMediaPicker
    {
        static readonly byte[] BlankPng = Convert.FromBase64String(
            "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8/x8AAwMCAO+ip1sAAAAASUVORK5CYII=");
        readonly string _dir;
        int _count;
        public PhoneCamera(string dir) => _dir = dir;
        public bool IsCaptureSupported => true;
        /// <summary>
        /// Camera and library both return a new blank image instead of showing a picker, and
        /// cancelling is never possible, unlike MAUI where a dismissed picker gives null.
        /// </summary>
        public Task<FileResult> CapturePhotoAsync(MediaPickerOptions options = null) => Photo("camera");
        public Task<FileResult> PickPhotoAsync(MediaPickerOptions options = null) => Photo("library");
        public async Task<List<FileResult>> PickPhotosAsync(MediaPickerOptions options = null) => new() { await Photo("library") };
        public Task<FileResult> CaptureVideoAsync(MediaPickerOptions options = null) => throw new FeatureNotSupportedException("no video on this phone");
        public Task<FileResult> PickVideoAsync(MediaPickerOptions options = null) => throw new FeatureNotSupportedException("no video on this phone");
        public Task<List<FileResult>> PickVideosAsync(MediaPickerOptions options = null) => throw new FeatureNotSupportedException("no video on this phone");
        Task<FileResult> Photo(string from)
        {
            var path = Path.Combine(_dir, $"photo-{from}-{Interlocked.Increment(ref _count)}.png");
            File.WriteAllBytes(path, BlankPng);
            Console.WriteLine($"[phone] photo from the {from}: {Path.GetFileName(path)}");
            return Task.FromResult(new FileResult(path));
        }
    }

#pragma warning disable CS0612, CS0618 // obsolete, but XAML still names its sizes
    /// <summary>The named font sizes, in device-independent units, as a phone platform gives them.</summary>
    sealed class PhoneFontSizes : Microsoft.Maui.Controls.Internals.IFontNamedSizeService
    {
        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size switch
        {
            NamedSize.Micro => 10,
            NamedSize.Small or NamedSize.Header => 14,
            NamedSize.Medium => 17,
            NamedSize.Large => 22,
            NamedSize.Body or NamedSize.Subtitle => 16,
            NamedSize.Title => 24,
            NamedSize.Caption => 12,
            _ => 14,
        };
    }
#pragma warning restore CS0612, CS0618

    /// <summary>What leaves the app for another app on the phone: recorded and printed.</summary>
    sealed class Outside : ILauncher, IBrowser, IEmail, IPhoneDialer
    {
        static Task<bool> Say(string what) { Console.WriteLine("[phone] " + what); return Task.FromResult(true); }
        /// <summary>
        /// Any URI counts as openable here and every open only prints a line and returns true,
        /// while MAUI asks the platform whether an app can handle it and then launches that app.
        /// </summary>
        public Task<bool> CanOpenAsync(Uri uri) => Task.FromResult(true);
        public Task<bool> OpenAsync(Uri uri) => Say($"launcher opened {uri}");
        public Task<bool> OpenAsync(OpenFileRequest request) => Say($"launcher opened file {request?.File?.FullPath}");
        public Task<bool> TryOpenAsync(Uri uri) => Say($"launcher opened {uri}");
        public Task<bool> OpenAsync(Uri uri, BrowserLaunchOptions options) => Say($"browser opened {uri}");
        public bool IsComposeSupported => true;
        public Task ComposeAsync(EmailMessage m) =>
            Say($"email to {string.Join(", ", m?.To ?? new())} subject \"{m?.Subject}\": {m?.Body}");
        public bool IsSupported => true;
        public void Open(string number) => Say($"phone dialer opened {number}");
    }
}
