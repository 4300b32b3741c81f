// Stand-in for the secure proxy API (not part of the app): the in-memory data, loaded once from the
// JSON data file; routes read and change it under Sync.
using Newtonsoft.Json;

namespace SecureProxyApi.Data;

public class DataStore
{
    private readonly List<SentEmail> _sentEmails = new();

    public DataStore(SecureProxyData data)
    {
        Data = data ?? new SecureProxyData();
        Data.Settings ??= new ServerSettings();
        Data.System ??= new SystemData();
        Data.Users ??= new List<UserRecord>();
        Data.Claimants ??= new List<ClaimantRecord>();
        foreach (var user in Data.Users)
        {
            Complete(user);
        }
    }

    public SecureProxyData Data { get; }

    /// <summary>Failed claim checks by claim number (registration) or user name (verification).</summary>
    public Dictionary<string, int> FailedClaimChecks { get; } = new(StringComparer.OrdinalIgnoreCase);

    /// <summary>Held while reading or changing the data.</summary>
    public object Sync { get; } = new();

    /// <summary>The clock every rule reads; tests may replace it to move time on.</summary>
    public Func<DateTimeOffset> Now { get; set; } = () => DateTimeOffset.UtcNow;

    public static DataStore Load(string dataFile)
    {
        return new DataStore(JsonConvert.DeserializeObject<SecureProxyData>(File.ReadAllText(dataFile)));
    }

    /// <summary>The account of a user name (e-mail), compared without regard to case; null if none.</summary>
    public UserRecord FindUser(string userName)
    {
        if (string.IsNullOrWhiteSpace(userName))
        {
            return null;
        }
        lock (Sync)
        {
            return Data.Users.FirstOrDefault(u => string.Equals(u.UserName, userName.Trim(), StringComparison.OrdinalIgnoreCase));
        }
    }

    /// <summary>Records an e-mail the server would have sent.</summary>
    public void SendEmail(string to, string userName, string kind)
    {
        lock (Sync)
        {
            _sentEmails.Add(new SentEmail(to, userName, kind, Now()));
        }
    }

    public IReadOnlyList<SentEmail> SentEmails
    {
        get { lock (Sync) { return _sentEmails.ToList(); } }
    }

    /// <summary>Fills what the file leaves to be derived: the profile's user name and display name,
    /// and the owner of each notification.</summary>
    public static void Complete(UserRecord user)
    {
        if (user.UserId == Guid.Empty)
        {
            user.UserId = Guid.NewGuid();
        }
        user.Profile ??= new();
        user.Profile.UserName ??= user.UserName;
        user.Profile.EmailAddress ??= user.UserName;
        user.Profile.DisplayFullName ??= $"{user.Profile.FirstName} {user.Profile.LastName}".Trim();
        user.Claims ??= new();
        user.Payments ??= new();
        user.Letters ??= new();
        user.T5TaxForms ??= new();
        user.TreatmentPlans ??= new();
        user.CompensationRates ??= new();
        user.Dashboard ??= new();
        user.Dashboard.Flags ??= new();
        user.Dashboard.AdditionalInfo ??= new();
        user.Notifications ??= new();
        foreach (var notification in user.Notifications)
        {
            if (notification.NotificationId == Guid.Empty)
            {
                notification.NotificationId = Guid.NewGuid();
            }
            notification.UserId = user.UserId;
        }
    }
}
