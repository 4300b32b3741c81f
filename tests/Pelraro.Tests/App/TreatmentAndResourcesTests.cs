/*
 * Checks several signed-in areas: treatment plans and the pre-authorization banner, the physio
 * plan notification, the modified work questionnaire and its reminder limit, the resources pages,
 * and the contact page. Some tests change the user record in phone.Store before running commands,
 * because the app reads its data from that store. Others read the store afterwards to prove what
 * the app sent. Assertions use After to look only at what the last matching command produced, and
 * carriage returns are stripped before multi-line text is matched.
 */
using Pelraro.Tests.TestSupport;

namespace Pelraro.Tests.App;

/// <summary>Treatment plans, the physio plan, modified work and the medical assessment, resources
/// (policy consultation, commitment, videos, terms, about) and the general contact page.</summary>
public class TreatmentAndResourcesTests
{
    /// <summary>
    /// The full path from a first start to the home page: the welcome pages, then sign-in with the
    /// account the store holds.
    /// </summary>
    static readonly string[] SignIn =
    {
        "tap NextButton", "tap NextButton", "tap NextButton", "tap SignInButton",
        "type UserNameEntry avery.lindqvist@example.com", "type PasswordEntry Spruce-Trail-42", "tap LoginButton",
    };

    /// <summary>
    /// Returns the transcript from the last echo of the command to the end; if the command never
    /// ran, LastIndexOf gives -1 and the range throws ArgumentOutOfRangeException instead of
    /// failing an assert.
    /// </summary>
    static string After(string output, string command) => output[output.LastIndexOf("> " + command)..];

    [Fact]
    public async Task Treatment_plans_show_each_plan_with_its_claim_and_status_the_history_and_the_pre_authorization()
    {
        await using var phone = await Phone.StartAsync();
        // The first show, on the home page, is where the active count is expected; After later
        // picks the final show, on the plans page opened with Recent history.
        var output = await phone.RunAsync(SignIn.Concat(new[] { "show", "tap MenuItem_TreatmentPlans", "tap \"Recent history\"", "show" }).ToArray());
        Assert.Contains("1 active", output);
        var plans = After(output, "show");
        Assert.Contains("page: Treatment plans", plans);
        Assert.Contains("Treatment for claim 4820117 is pre-approved until June 30, 2030.", plans);
        // Each plan is expected as its name, the Claim label, the number, the Status label and the
        // status, on consecutive indented lines.
        Assert.Contains("Physiotherapy\n  Claim\n  4820117\n  Status\n  Active", plans.Replace("\r", ""));
        Assert.Contains("Massage therapy\n  Claim\n  4795530\n  Status\n  Complete", plans.Replace("\r", ""));
    }

    [Fact]
    public async Task Without_plans_the_empty_message_shows_and_an_expired_pre_authorization_does_not()
    {
        await using var phone = await Phone.StartAsync();
        // The record is changed before RunAsync, so the app sees no plans when it loads them.
        var user = phone.Store.FindUser("avery.lindqvist@example.com");
        user.TreatmentPlans.Clear();
        // Expiry is set to yesterday, so the pre-authorization is out of date and its banner must
        // be hidden.
        user.PreAuthorizedTreatment.PreAuthExpiration = DateTime.Today.AddDays(-1);
        var output = After(await phone.RunAsync(SignIn.Concat(new[] { "tap MenuItem_TreatmentPlans", "show" }).ToArray()), "show");
        Assert.Contains("You have no treatment plans to show.", output);
        Assert.DoesNotContain("pre-approved", output);
    }

    [Fact]
    public async Task The_physio_plan_opens_from_its_notification_and_the_answer_is_recorded_for_the_claim()
    {
        await using var phone = await Phone.StartAsync();
        // Submit is tapped once with no choice made, and must be refused, before "not sure" is
        // picked and submitted.
        var output = await phone.RunAsync(SignIn.Concat(new[]
        {
            "tap Menu", "tap \"Notifications (2)\"", "tap Respond", "show", "tap Submit", "show",
            "tap \"not sure\"", "tap Submit", "answer \"Return to dashboard\"",
        }).ToArray());
        Assert.Contains("4820117   September 03, 2024", output);
        Assert.Contains("Please select an option.", After(output, "show"));
        Assert.Contains("[Alert] Thanks for letting us know.: Your contact will be in touch to help.", output);
        Assert.Contains("page: Home", After(output, "answer"));
        // Exactly one event must be stored, which also proves the refused first Submit recorded
        // nothing.
        var recorded = Assert.Single(phone.Store.FindUser("avery.lindqvist@example.com").SystemEvents);
        Assert.Equal(("4820117", "PT_NUDGE", "NOT_SURE"), (recorded.ClaimNumber, recorded.EventTypeCd, recorded.EventTypeTxt));
    }

    [Fact]
    public async Task Modified_work_options_are_chosen_and_submitted_and_the_server_keeps_the_choice()
    {
        await using var phone = await Phone.StartAsync();
        // The first show lists the questionnaire's options before any are ticked; one option and
        // Other with text are then submitted.
        var output = await phone.RunAsync(SignIn.Concat(new[]
        {
            "tap \"Return to work\"", "tap \"Go to questionnaire\"", "show",
            "check \"Shorter shifts\" on", "check OtherCheckBox on", "type OtherEditor Answering phones", "tap SubmitButton", "show",
        }).ToArray());
        // Each option is expected as an unchecked CheckBox line followed by the option text.
        Assert.Contains("[CheckBox] off\n  Seated dispatch or desk duties", output.Replace("\r", ""));
        Assert.Contains("page: Home", After(output, "show"));
        // Once the choice is submitted, the home page must no longer offer Return to work.
        Assert.DoesNotContain("Return to work", After(output, "show"));
        var choice = phone.Store.FindUser("avery.lindqvist@example.com").ModifiedWorkChoice;
        // Only the ticked option is stored, and the Other text is kept separately.
        Assert.Equal("Shorter shifts", Assert.Single(choice.Options).ModifiedWorkDescription);
        Assert.Equal("Answering phones", choice.Other);
    }

    [Fact]
    public async Task Submitting_no_option_is_refused_and_remind_me_later_is_offered_only_up_to_the_servers_limit()
    {
        await using var phone = await Phone.StartAsync();
        var user = phone.Store.FindUser("avery.lindqvist@example.com");
        // Starts one reminder short of the server's limit, so Remind me later can be used once
        // more and must then disappear.
        user.ModifiedWorkRemindersUsed = phone.Store.Data.Settings.MaxModifiedWorkReminders - 1;
        // Ticking Other with no text typed counts as no answer and must be refused.
        var output = await phone.RunAsync(SignIn.Concat(new[]
        {
            "tap \"Return to work\"", "tap \"Go to questionnaire\"", "check OtherCheckBox on", "tap SubmitButton", "show",
            "tap \"Remind me later\"", "tap \"Return to work\"", "tap \"Go to questionnaire\"", "show",
        }).ToArray());
        Assert.Contains("Please select an option or tell us about another.", output);
        Assert.Null(user.ModifiedWorkChoice);
        // The single reminder used here brings the count exactly up to the limit.
        Assert.Equal(phone.Store.Data.Settings.MaxModifiedWorkReminders, user.ModifiedWorkRemindersUsed);
        Assert.Contains("page: Return to work", After(output, "show"));
        Assert.DoesNotContain("Remind me later", After(output, "show"));
    }

    [Fact]
    public async Task Resources_lead_to_policy_consultation_where_the_user_subscribes_and_to_our_commitment()
    {
        await using var phone = await Phone.StartAsync();
        // The show taken after Subscribe and back is expected to hold the subscribed popup and the
        // button turned to Unsubscribe.
        var output = await phone.RunAsync(SignIn.Concat(new[]
        {
            "tap Menu", "tap Resources", "show", "tap \"Policy consultation\"", "tap Subscribe", "back", "show",
            "back", "tap \"Our commitment\"", "show",
        }).ToArray());
        Assert.Contains("page: Resources", output);
        Assert.Contains("[Popup MessagePopup]\n  You're subscribed.", output.Replace("\r", ""));
        Assert.Contains("[Button] \"Unsubscribe\"", output);
        // The subscription must reach the store, not only the screen.
        Assert.True(phone.Store.FindUser("avery.lindqvist@example.com").IsPolicyUpdatesSubscribed);
        Assert.Contains("We are committed to treating you with respect", After(output, "show"));
    }

    [Fact]
    public async Task Resources_lead_to_the_videos_which_open_when_tapped_the_terms_and_about()
    {
        await using var phone = await Phone.StartAsync();
        // Tapping a video hands it to the phone's launcher, which the transcript logs with a
        // [phone] prefix.
        var output = await phone.RunAsync(SignIn.Concat(new[]
        {
            "tap Menu", "tap Resources", "tap Videos", "show", "tap \"Getting medical attention\"", "back",
            "tap \"Terms and conditions\"", "show", "back", "tap About", "show",
        }).ToArray());
        Assert.Contains("page: Videos\n  Getting medical attention\n  What to do after a workplace injury.\n  Returning to work safely", output.Replace("\r", ""));
        Assert.Contains("[phone] launcher opened https://www.example.com/videos/medical-attention", output);
        Assert.Contains("By using this app, you agree to use it only to access your own claim information.", output);
        // The About page shows the app name and its version.
        Assert.Contains("page: About\n  Pelraro.Jalmenia.Mobile\n  1.0.0", After(output, "show").Replace("\r", ""));
    }

    [Fact]
    public async Task Return_to_work_explains_modified_work_and_shows_the_medical_assessment_with_its_capabilities_in_order()
    {
        await using var phone = await Phone.StartAsync();
        // Learn more opens an alert that must be dismissed with Got it before the assessment can
        // be opened.
        var output = await phone.RunAsync(SignIn.Concat(new[]
        {
            "tap \"Return to work\"", "tap \"Learn more\"", "answer \"Got it\"", "tap \"View medical assessment\"", "show",
        }).ToArray());
        Assert.Contains("[Alert] Modified work lets you return to work safely while you recover.", output);
        Assert.Contains("Practitioner\n  Dana Whitcombe\n  Riverside Physio Clinic\n  Report date\n  Nov 05, 2024", After(output, "show").Replace("\r", ""));
        // The capabilities must appear in this order, each followed by its limit.
        Assert.Contains("Sitting\n  No limits\n  Lifting\n  Up to 10 kg\n  Climbing ladders\n  Not able", After(output, "show").Replace("\r", ""));
    }

    [Fact]
    public async Task Treatment_plans_opened_from_a_claim_show_only_its_plans()
    {
        await using var phone = await Phone.StartAsync();
        // Reached from a claim's Treatment tab, the list is filtered to that claim, so the other
        // claim's physio plan must be absent.
        var output = After(await phone.RunAsync(SignIn.Concat(new[] { "tap Menu", "tap Claims", "tap 4795530", "tap Treatment", "tap \"Recent history\"", "show" }).ToArray()), "show");
        Assert.Contains("Massage therapy", output);
        Assert.DoesNotContain("Physiotherapy", output);
    }

    [Fact]
    public async Task The_general_contact_page_shows_the_support_e_mail_and_writes_to_it()
    {
        await using var phone = await Phone.StartAsync();
        // The contact page is reached through the button on the treatment plans page.
        var output = await phone.RunAsync(SignIn.Concat(new[]
        {
            "tap MenuItem_TreatmentPlans", "tap Button_TreatmentPlanPage_GoToContactUs", "show", "tap ebusiness.support@example.com",
        }).ToArray());
        Assert.Contains("page: Contact us", After(output, "show"));
        // Tapping the address hands it to the phone's mail composer, logged as "[phone] email to".
        Assert.Contains("[phone] email to ebusiness.support@example.com", output);
    }
}
