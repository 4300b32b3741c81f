// Stand-in for the secure proxy API (not part of the app): the shape of its JSON data file. Each
// list holds the model projects' own objects, so routes can hand them back as they are.
using Pelraro.ClientServices.Api.Models.Models;
using Pelraro.Jalmenia.Common.Models;
using Pelraro.Jalmenia.Common.Models.CompensationRate;
using Pelraro.Jalmenia.Common.Models.InjuryReport;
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

    /// <summary>The injuries an injury report may name, and which of them go together.</summary>
    public InjuryCodes InjuryCodes { get; set; } = new();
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

    /// <summary>How often a worker may put off choosing modified work options.</summary>
    public int MaxModifiedWorkReminders { get; set; } = 2;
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

    /// <summary>The DocumentFormCode of the letters that tell a claim's compensation rate.</summary>
    public List<string> CompensationRateLetterFormCodes { get; set; } = new();

    /// <summary>True while the letter repository is down: the letter routes answer ServiceUnavailable.</summary>
    public bool LettersUnavailable { get; set; }

    /// <summary>The code lists the app's pickers offer (006 CodeTypes).</summary>
    public CodeData Codes { get; set; } = new();

    /// <summary>The Canadian addresses the address validation knows (006 Address); a Canadian address
    /// is stored only when it is one of these, or when the user has seen the validation and keeps it.</summary>
    public List<Address> CanadianAddresses { get; set; } = new();

    /// <summary>The videos of the communication support material (006 Video), shown in their Order.</summary>
    public List<Video> Videos { get; set; } = new();
}

/// <summary>Phone types, countries and each country's provinces or states, as key (code) and value (name).</summary>
public class CodeData
{
    public List<KeyValuePair<string, string>> PhoneTypes { get; set; } = new();

    public List<KeyValuePair<string, string>> Countries { get; set; } = new();

    /// <summary>By country code.</summary>
    public Dictionary<string, List<KeyValuePair<string, string>>> ProvincesAndStates { get; set; } = new();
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

    /// <summary>003 SystemEvent: what the app reported (a letter viewed...).</summary>
    public List<SystemEvent> SystemEvents { get; set; } = new();

    public List<T5TaxForm> T5TaxForms { get; set; } = new();

    public List<TreatmentPlan> TreatmentPlans { get; set; } = new();

    public bool IsPreAuthorizedForTreatment { get; set; }

    /// <summary>What is pre-authorized; it counts while IsPreAuthorizedForTreatment and not expired.</summary>
    public PreAuthorizedTreatment PreAuthorizedTreatment { get; set; }

    /// <summary>The modified work options offered to the worker (none: not eligible).</summary>
    public List<ModifiedWorkOption> ModifiedWorkOptions { get; set; } = new();

    /// <summary>The worker's submitted choice of modified work; null until submitted.</summary>
    public ModifiedWorkChoice ModifiedWorkChoice { get; set; }

    /// <summary>How often the worker asked to be reminded later about modified work.</summary>
    public int ModifiedWorkRemindersUsed { get; set; }

    /// <summary>006 MedicalAssessment: the latest one, or null.</summary>
    public MedicalAssessment MedicalAssessment { get; set; }

    public bool IsPolicyUpdatesSubscribed { get; set; }

    /// <summary>003 SystemEvent: what the app recorded about the worker's claims.</summary>

    /// <summary>003 CompensationRate, ClaimId holding the claim number.</summary>
    public List<CompensationRate> CompensationRates { get; set; } = new();

    /// <summary>Stored dashboard flags and items; the routes add those they compute.</summary>
    public DashboardData Dashboard { get; set; } = new();

    /// <summary>ReqAction: required actions; Action: dismissable ones; Info: announcements.</summary>
    public List<Notification> Notifications { get; set; } = new();

    /// <summary>The elections the user signed (006 RightToElect), as the app sent them.</summary>
    public List<RightToElection> RightToElections { get; set; } = new();

    /// <summary>The banking details for direct deposit (006 DirectDepositInformation); null: none on file.</summary>
    public DirectDepositInformation DirectDeposit { get; set; }

    /// <summary>When the user last declined the direct deposit terms and conditions.</summary>
    public DateTimeOffset? DirectDepositTermsDeclinedAt { get; set; }

    /// <summary>The push ids of the devices the user registered.</summary>
    public List<string> PushPlayerIds { get; set; } = new();

    /// <summary>The contact us messages the user sent: updates about a claim and technical issues.</summary>
    public List<ContactMessage> ContactMessages { get; set; } = new();

    /// <summary>003 UserPreference: a code per category (JalmeniaCodeCategoryConstants, named in
    /// CategoryDescription).</summary>
    public List<UserPreference> Preferences { get; set; } = new();

    /// <summary>The expenses the user submitted, latest last.</summary>
    public List<ExpenseRecord> Expenses { get; set; } = new();

    /// <summary>003 InjuryReport: the report the user saved to finish later; null when none.</summary>
    public InjuryReport DraftInjuryReport { get; set; }

    /// <summary>003 InjuryReport: the reports the user submitted, each with its claim number.</summary>
    public List<InjuryReport> InjuryReports { get; set; } = new();

    /// <summary>006 UpdateInjuryRequest: the injuries the user described for claims that lacked them.</summary>
    public List<Pelraro.Jalmenia.SecureProxy.Api.Models.RequestObjects.UpdateInjuryRequest> InjuryUpdates { get; set; } = new();
}

/// <summary>One submitted expense: its history entry and the payment request it came from, with
/// its receipts (none for an entry of the data file).</summary>
public class ExpenseRecord
{
    public ExpenseHistory History { get; set; }

    public PaymentRequest PaymentRequest { get; set; }
}

/// <summary>The natures of injury and parts of body a report may name. A part of body that has
/// sides needs one; a nature of injury not said of a part of body (InvalidCombinations) is refused.</summary>
public class InjuryCodes
{
    public List<string> NatureOfInjuries { get; set; } = new();

    public List<string> PartsOfBody { get; set; } = new();

    public List<string> PartsOfBodyWithSides { get; set; } = new();

    public List<InjuryCombination> InvalidCombinations { get; set; } = new();
}

public record InjuryCombination(string NatureOfInjury, string PartOfBody);

public class DashboardData
{
    public List<Flag> Flags { get; set; } = new();

    public List<AdditionalItem> AdditionalInfo { get; set; } = new();
}

/// <summary>An election as the app sends it: the 006 RightToElect and, for one made from the Forms
/// page instead of a claim's notification, its form (C1040 or C169).</summary>
public class RightToElection : RightToElect
{
    public string Form { get; set; }
}

/// <summary>A contact us message as the app sent it: its kind (UpdateUs or TechnicalIssues) and the
/// ContactUsRequest's fields, one an e-mail content property.</summary>
public class ContactMessage
{
    public string Kind { get; set; }

    public Dictionary<string, string> Fields { get; set; } = new();

    public DateTimeOffset SentAt { get; set; }
}

/// <summary>The modified work a worker chose: options from those offered, and another in their words.</summary>
public class ModifiedWorkChoice
{
    public List<ModifiedWorkOption> Options { get; set; } = new();

    public string Other { get; set; }

    public DateTimeOffset SubmittedAt { get; set; }
}

/// <summary>An e-mail the server "sent" (kept in memory only).</summary>
public record SentEmail(string To, string UserName, string Kind, DateTimeOffset SentAt);
