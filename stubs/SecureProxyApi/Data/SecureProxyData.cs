// Stand-in for the secure proxy API (not part of the app): the shape of its JSON data file. Each
// list holds the model projects' own objects, so routes can hand them back as they are.
using Pelraro.ClientServices.Api.Models.Models;
using Pelraro.Jalmenia.Common.Models.CompensationRate;
using Pelraro.Jalmenia.Common.Models.Letters;
using Pelraro.Jalmenia.Common.Models.SystemEvent;
using Pelraro.Jalmenia.SecureProxy.Api.Models;
using Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects;

namespace SecureProxyApi.Data;

/// <summary>The whole data file.</summary>
public class SecureProxyData
{
    public ServerSettings Settings { get; set; } = new();

    public SystemData System { get; set; } = new();

    public List<UserRecord> Users { get; set; } = new();

    /// <summary>The clinics the provider search finds (006 Providers).</summary>
    public List<Providers> Providers { get; set; } = new();

    /// <summary>Workers the claim system knows, with their claims, who have no account yet.</summary>
    public List<ClaimantRecord> Claimants { get; set; } = new();
}

/// <summary>A worker with claims and no account: registration with a claim makes theirs.</summary>
public class ClaimantRecord
{
    public string FirstName { get; set; }

    public string LastName { get; set; }

    public DateTime BirthDate { get; set; }

    public Claims Claims { get; set; } = new();
}

/// <summary>Sign-in rules; every value has a default, so the section may be left out.</summary>
public class ServerSettings
{
    public int AccessTokenLifetimeSeconds { get; set; } = 3600;

    public int MaxFailedSignIns { get; set; } = 5;

    public int LockoutMinutes { get; set; } = 15;

    /// <summary>Failed claim checks allowed for one claim (registration) or one account (verification).</summary>
    public int MaxRegistrationAttempts { get; set; } = 3;
}

/// <summary>What the System routes answer before anyone signs in.</summary>
public class SystemData
{
    /// <summary>001 GetSystemInformationResponse.Configurations (ConfigConstants keys and more).</summary>
    public Dictionary<string, string> Configurations { get; set; } = new();

    /// <summary>Notices; only those open now (between StartDate and EndDate) are returned.</summary>
    public List<MaintenanceMessage> MaintenanceMessages { get; set; } = new();

    public PelraroContactDetails ContactDetails { get; set; } = new();

    /// <summary>Per-user hosts; a user without one (or an empty host) gets this server's own address.</summary>
    public List<EndpointOverride> EndpointOverrides { get; set; } = new();
}

/// <summary>One worker's account and everything the app reads about them.</summary>
public class UserRecord
{
    public string UserName { get; set; }

    public string Password { get; set; }

    public Guid UserId { get; set; }

    /// <summary>False for a worker who registered without a verified claim.</summary>
    public bool IsVerified { get; set; }

    public bool RequirePasswordUpdate { get; set; }

    public bool RequireTacAcceptance { get; set; }

    /// <summary>006 UserProfile; its BirthDate is the one forgot-password checks.</summary>
    public UserProfile Profile { get; set; }

    public Claims Claims { get; set; } = new();

    public Payments Payments { get; set; } = new();

    public List<Letter> Letters { get; set; } = new();

    public List<T5TaxForm> T5TaxForms { get; set; } = new();

    public List<TreatmentPlan> TreatmentPlans { get; set; } = new();

    public bool IsPreAuthorizedForTreatment { get; set; }

    /// <summary>003 CompensationRate, ClaimId holding the claim number.</summary>
    public List<CompensationRate> CompensationRates { get; set; } = new();

    /// <summary>Stored dashboard flags and items; the routes add those they compute.</summary>
    public DashboardData Dashboard { get; set; } = new();

    /// <summary>ReqAction: required actions; Action: dismissable ones; Info: announcements.</summary>
    public List<Notification> Notifications { get; set; } = new();

    /// <summary>The push ids of the devices the user registered.</summary>
    public List<string> PushPlayerIds { get; set; } = new();

    /// <summary>The contact us messages the user sent: updates about a claim and technical issues.</summary>
    public List<ContactMessage> ContactMessages { get; set; } = new();

    /// <summary>003 SystemEvent: what the user did (an update sent, a letter viewed), as the app reported it.</summary>
    public List<SystemEvent> SystemEvents { get; set; } = new();

    /// <summary>The expenses the user submitted, latest last.</summary>
    public List<ExpenseRecord> Expenses { get; set; } = new();
}

/// <summary>One submitted expense: its history entry and the payment request it came from, with
/// its receipts (none for an entry of the data file).</summary>
public class ExpenseRecord
{
    public ExpenseHistory History { get; set; }

    public PaymentRequest PaymentRequest { get; set; }
}

public class DashboardData
{
    public List<Flag> Flags { get; set; } = new();

    public List<AdditionalItem> AdditionalInfo { get; set; } = new();
}

/// <summary>A contact us message as the app sent it: its kind (UpdateUs or TechnicalIssues) and the
/// ContactUsRequest's fields, one an e-mail content property.</summary>
public class ContactMessage
{
    public string Kind { get; set; }

    public Dictionary<string, string> Fields { get; set; } = new();

    public DateTimeOffset SentAt { get; set; }
}

/// <summary>An e-mail the server "sent" (kept in memory only).</summary>
public record SentEmail(string To, string UserName, string Kind, DateTimeOffset SentAt);
