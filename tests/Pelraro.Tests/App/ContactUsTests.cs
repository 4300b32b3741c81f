/*
 * Checks the contact-us flows end to end through scripted taps and typing. These cover each of the
 * five update kinds sent about claim 4795530 and a technical-issue report. OpenUpdate builds a
 * script that signs in, opens one update kind's page, adds the given steps and ends with a show.
 * SentUpdate then checks that the screen went back to the claim picker and that the store holds
 * exactly one message and one system event. It returns that message's fields for per-field checks.
 * Other tests check that forms with empty required fields send nothing, and that the second sample
 * user is offered only technical support.
 */
using Pelraro.Tests.TestSupport;

namespace Pelraro.Tests.App;

/// <summary>Contact us: the five kinds of update about a claim, and technical issues.</summary>
public class ContactUsTests
{
    /// <summary>
    /// The same sign-in script as the other test classes: three onboarding taps, the sign-in
    /// button, then credentials and login.
    /// </summary>
    static readonly string[] SignIn =
    {
        "tap NextButton", "tap NextButton", "tap NextButton", "tap SignInButton",
        "type UserNameEntry avery.lindqvist@example.com", "type PasswordEntry Spruce-Trail-42", "tap LoginButton",
    };

    /// <summary>Signs in and opens the page of one kind of update about claim 4795530.</summary>
    static string[] OpenUpdate(string kind, params string[] then) => SignIn.Concat(new[]
    {
        "tap \"Contact us\"", "tap \"Send us an update\"", "pick claimPicker 4795530", $"tap \"{kind}\"",
    }).Concat(then).Append("show").ToArray();

    /// <summary>The one message the user sent, after checking that the app went back to the claim choice.</summary>
    static Dictionary<string, string> SentUpdate(Phone phone, string output, string category)
    {
        // Only the last screen dump is searched, because after submitting the app must be back on
        // the page with the claim picker. If the script has no show, LastIndexOf returns -1 and
        // the slice throws.
        Assert.Contains("[Picker claimPicker]", output[output.LastIndexOf("> show")..]);
        var user = phone.Store.FindUser("avery.lindqvist@example.com");
        // Assert.Single fails on zero messages and also on two, so a double submit fails the test
        // too.
        var message = Assert.Single(user.ContactMessages);
        Assert.Equal("UpdateUs", message.Kind);
        Assert.Equal("4795530", message.Fields["ClaimNumber"]);
        Assert.Equal(category, message.Fields["Category"]);
        var systemEvent = Assert.Single(user.SystemEvents);
        // The system event carries the claim number, UPDATE_US as its code, and the category text
        // as its EventTypeTxt.
        Assert.Equal(("4795530", "UPDATE_US", category), (systemEvent.ClaimNumber, systemEvent.EventTypeCd, systemEvent.EventTypeTxt));
        return message.Fields;
    }

    [Fact]
    public async Task A_return_to_work_update_reaches_the_server_with_the_date_duties_and_hours()
    {
        await using var phone = await Phone.StartAsync();
        // Yes opens the return-to-work fields. Both the duties option and the hours option are
        // tapped, so both descriptions are sent.
        var output = await phone.RunAsync(OpenUpdate("Return to work status",
            "tap Yes", "date \"Return to work date\" 2025-01-06", "tap \"Modified duties\"", "tap \"Reduced hours\"",
            "type \"Describe your modified duties\" Desk work only", "type \"Describe your reduced hours\" Four hours a day",
            "type \"Additional details\" Going well", "tap \"Submit update\""));
        var fields = SentUpdate(phone, output, "Return to work status");
        // Field values are stored as strings: the yes answer as "True", and the picked date
        // 2025-01-06 as "2025-01-06T00:00:00", a DateTime with zero time.
        Assert.Equal("True", fields["ReturnToWorkHaveYouReturnedToWork"]);
        Assert.Equal("2025-01-06T00:00:00", fields["ReturnToWorkReturnedToWorkDate"]);
        Assert.Equal("Modified duties", fields["ReturnToWorkTellUsDuties"]);
        Assert.Equal("Desk work only", fields["ReturnToWorkModifiedDutiesDescription"]);
        Assert.Equal("Reduced hours", fields["ReturnToWorkTellUsHours"]);
        Assert.Equal("Four hours a day", fields["ReturnToWorkReducedHoursDescription"]);
        Assert.Equal("Going well", fields["AdditionalDetails"]);
    }

    [Fact]
    public async Task A_modified_work_update_reaches_the_server_with_its_start_date()
    {
        await using var phone = await Phone.StartAsync();
        var output = await phone.RunAsync(OpenUpdate("Modified work update",
            "date \"Return to work date\" 2025-04-14", "type \"Additional details\" Lighter lifting", "tap \"Submit update\""));
        var fields = SentUpdate(phone, output, "Modified work update");
        // A date was given, so the unknown flag is sent as "False" alongside it.
        Assert.Equal("False", fields["ModifiedWorkIsUnknownExpectedReturnToRegularDutiesAndHours"]);
        Assert.Equal("2025-04-14T00:00:00", fields["ModifiedWorkExpectedReturnToRegularDutiesAndHoursDate"]);
        Assert.Equal("Lighter lifting", fields["AdditionalDetails"]);
    }

    [Fact]
    public async Task A_mileage_request_reaches_the_server_with_the_trip()
    {
        await using var phone = await Phone.StartAsync();
        var output = await phone.RunAsync(OpenUpdate("Mileage request",
            "date \"Start date\" 2025-02-10", "date \"End date\" 2025-02-10",
            "type \"Start address\" 12 Birch Road", "type \"End address\" 400 Clinic Way", "tap \"Round trip\"",
            "type \"Purpose of travel\" Physiotherapy", "tap \"Submit update\""));
        // Start and end are the same day, so both date fields hold "2025-02-10T00:00:00".
        var fields = SentUpdate(phone, output, "Mileage request");
        Assert.Equal("2025-02-10T00:00:00", fields["StartDateandTime"]);
        Assert.Equal("2025-02-10T00:00:00", fields["EndDateandTime"]);
        Assert.Equal("12 Birch Road", fields["StartLocation"]);
        Assert.Equal("400 Clinic Way", fields["EndLocation"]);
        // The tapped text "Round trip" is saved as "Round Trip", and this check pins that exact
        // casing.
        Assert.Equal("Round Trip", fields["OneWayorRoundTrip"]);
        Assert.Equal("Physiotherapy", fields["PurposeofTravel"]);
    }

    [Fact]
    public async Task A_medical_treatment_update_reaches_the_server_with_the_provider_and_appointments()
    {
        await using var phone = await Phone.StartAsync();
        var output = await phone.RunAsync(OpenUpdate("Medical/treatment update",
            "type \"Provider name\" Dr. Rowan Hale", "date \"Date of appointment\" 2025-02-03",
            "type \"What did your provider recommend?\" Physio twice a week", "date \"Date of follow-up appointment\" 2025-03-03",
            "tap \"Submit update\""));
        var fields = SentUpdate(phone, output, "Medical/treatment update");
        Assert.Equal("Dr. Rowan Hale", fields["MedicalTreatmentProviderName"]);
        Assert.Equal("2025-02-03T00:00:00", fields["MedicalTreatmentDateOfAppointment"]);
        Assert.Equal("Physio twice a week", fields["MedicalTreatmentRecommendation"]);
        Assert.Equal("2025-03-03T00:00:00", fields["MedicalTreatmentDateOfFollowUpAppointment"]);
    }

    [Fact]
    public async Task An_other_update_reaches_the_server_with_its_details()
    {
        await using var phone = await Phone.StartAsync();
        var output = await phone.RunAsync(OpenUpdate("Other",
            "type \"Details of your update\" My employer changed its name.", "tap \"Submit update\""));
        var fields = SentUpdate(phone, output, "Other");
        Assert.Equal("My employer changed its name.", fields["AdditionalDetails"]);
    }

    [Fact]
    public async Task A_technical_issue_reaches_the_server_with_its_message()
    {
        await using var phone = await Phone.StartAsync();
        // Tapping the support address makes the phone log an email to it. The description typed
        // into the form is what reaches the store.
        var output = await phone.RunAsync(SignIn.Concat(new[]
        {
            "tap \"Contact us\"", "tap \"Technical support\"", "tap ebusiness.support@example.com", "type \"Describe the problem\" The letters page is blank.",
            "tap Submit", "show",
        }).ToArray());
        Assert.Contains("[phone] email to ebusiness.support@example.com", output);
        // After Submit, the last dump must be back on the contact-us page.
        Assert.Contains("page: Contact us", output[output.LastIndexOf("> show")..]);
        var message = Assert.Single(phone.Store.FindUser("avery.lindqvist@example.com").ContactMessages);
        Assert.Equal("TechnicalIssues", message.Kind);
        Assert.Equal("The letters page is blank.", message.Fields["Message"]);
    }

    [Fact]
    public async Task Required_fields_left_empty_are_refused_with_their_messages_and_nothing_is_sent()
    {
        await using var phone = await Phone.StartAsync();
        var other = await phone.RunAsync(OpenUpdate("Other", "tap \"Submit update\""));
        // The first run submits the Other page with nothing typed, which must show its
        // required-details message.
        Assert.Contains("Please enter the details of your update.", other[other.LastIndexOf("> show")..]);

        // This is a second run on the same phone, and Skip(4) drops the onboarding and sign-in
        // button taps from the OpenUpdate script. Answering No asks about the employer and the
        // return date, and both are left empty.
        var returnToWork = await phone.RunAsync(OpenUpdate("Return to work status", "tap No", "tap \"Submit update\"").Skip(4).ToArray());
        var shown = returnToWork[returnToWork.LastIndexOf("> show")..];
        Assert.Contains("Please tell us whether you have talked to your employer.", shown);
        Assert.Contains("Please enter the date you will return to work.", shown);

        // A third run submits the technical support form with no description.
        var technical = await phone.RunAsync(SignIn.Skip(4).Concat(new[]
        {
            "tap \"Contact us\"", "tap \"Technical support\"", "tap Submit", "show",
        }).ToArray());
        Assert.Contains("Please enter a description.", technical[technical.LastIndexOf("> show")..]);

        // All three runs share one store, so these empty collections show that none of the refused
        // forms sent a message or logged an event.
        var user = phone.Store.FindUser("avery.lindqvist@example.com");
        Assert.Empty(user.ContactMessages);
        Assert.Empty(user.SystemEvents);
    }

    [Fact]
    public async Task An_unverified_user_is_offered_technical_support_but_no_update()
    {
        await using var phone = await Phone.StartAsync();
        // The script has no step for accepting terms, so this user's terms requirement is cleared
        // before the run.
        phone.Store.FindUser("jordan.okafor@example.com").RequireTacAcceptance = false;
        var output = await phone.RunAsync(
            "tap NextButton", "tap NextButton", "tap NextButton", "tap SignInButton",
            "type UserNameEntry jordan.okafor@example.com", "type PasswordEntry Prairie-Sky-17", "tap LoginButton",
            "tap \"Contact us\"", "show");
        // Only the last dump is checked: it must list technical support and must not offer an
        // update.
        var shown = output[output.LastIndexOf("> show")..];
        Assert.Contains("page: Contact us", shown);
        Assert.Contains("Technical support", shown);
        Assert.DoesNotContain("Send us an update", shown);
    }
}
