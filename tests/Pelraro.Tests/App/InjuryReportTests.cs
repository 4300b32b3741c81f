/*
 * Drives the app on a simulated phone with scripted commands, then checks the text the run prints,
 * sliced at each echoed "> show", and the user record the phone's store holds afterwards. Shared
 * step arrays sign in and reach the injury page. SaveDraftAt puts a draft directly into the store,
 * so a test can resume at a later page without replaying every answer. A second RunAsync on the
 * same phone starts again at the login fields, which is why those runs skip the first four sign-in
 * steps.
 */
using Pelraro.Jalmenia.Common.Models.InjuryReport;
using Pelraro.Tests.TestSupport;

namespace Pelraro.Tests.App;

/// <summary>The injury report: starting it from a claim or a date, the accident and the injury, drafts,
/// the return to work, earnings and coverage, and submitting it.</summary>
public class InjuryReportTests
{
    /// <summary>
    /// Used both to sign in and to look up the user's record in the store, so the two uses must
    /// stay equal.
    /// </summary>
    const string UserName = "avery.lindqvist@example.com";

    /// <summary>
    /// The first four steps page past the intro and open sign-in; SignIn.Skip(4) keeps only the
    /// credential and login steps for a later run on the same phone.
    /// </summary>
    static readonly string[] SignIn =
    {
        "tap NextButton", "tap NextButton", "tap NextButton", "tap SignInButton",
        "type UserNameEntry " + UserName, "type PasswordEntry Spruce-Trail-42", "tap LoginButton",
    };

    /// <summary>
    /// Starts a report without a claim, enters an accident date and answers the three questions
    /// that follow. The first test reads these answers back as a motor vehicle accident with both
    /// outside-the-province flags false.
    /// </summary>
    static readonly string[] NewClaimToInjuries =
    {
        "tap \"Report an injury\"", "tap \"Start a new claim\"", "date InjuryDate 2025-03-10", "tap Next",
        "tap Yes", "tap No", "tap No",
    };

    /// <summary>
    /// Going back out of the flow asks what to do with the report; saving and confirming is what
    /// writes DraftInjuryReport to the store.
    /// </summary>
    static readonly string[] SaveDraft = { "back", "answer \"Save as draft\"", "answer OK" };

    /// <summary>
    /// Slices from the last echoed show to the end, so only the screen printed by that show is
    /// searched. With no show in the output, LastIndexOf gives -1 and building the range throws
    /// instead of searching everything.
    /// </summary>
    static string LastShow(string output) => output[output.LastIndexOf("> show")..];

    [Fact]
    public async Task A_new_claim_s_report_is_saved_as_a_draft_and_resumed_at_the_page_it_was_left_on()
    {
        await using var phone = await Phone.StartAsync();
        // Adds one injury and moves past the injury page before saving, so the draft is saved on
        // the page after it.
        await phone.RunAsync(SignIn.Concat(NewClaimToInjuries).Concat(new[]
        {
            "tap \"Add an injury\"", "pick \"Type of injury\" Sprain", "pick \"Body part\" Knee", "pick \"Side of body\" Left", "tap Add",
            "tap Next",
        }).Concat(SaveDraft).ToArray());

        var draft = phone.Store.FindUser(UserName).DraftInjuryReport;
        // A report started as a new claim has no claim number; the next test is where a picked
        // claim supplies one.
        Assert.Null(draft.InjuryReportMaster.ClaimNumber);
        Assert.Equal(new DateTime(2025, 3, 10), draft.InjuryReportMaster.AccidentDate);
        Assert.True(draft.InjuryReportInjuryDetail.IsMotorVehicleAccident);
        Assert.False(draft.InjuryReportMaster.IsAccidentOutsideOfAlberta);
        Assert.False(draft.InjuryReportMaster.LivesOutsideOfAlberta);
        var injury = Assert.Single(draft.InjuryReportSpecificInjuries);
        // The picker shows Sprain but the draft stores the code Sprain/strain, so the displayed
        // label and the stored code differ.
        Assert.Equal(("Sprain/strain", "Knee", "Left"), (injury.SpecificNatureOfInjuryCode, injury.SpecificPartOfBodyCode, injury.SpecificSideOfBodyCode));

        // Resuming lands on the page the back step left, the one after the injuries, not at the
        // start of the flow.
        var output = await phone.RunAsync(SignIn.Skip(4).Concat(new[] { "tap \"Report an injury\"", "answer \"Continue where I left off\"", "show" }).ToArray());
        Assert.Contains("Mental health concerns", LastShow(output));
    }

    [Fact]
    public async Task A_report_about_a_claim_needs_the_claim_picked_and_takes_its_number_and_accident_date()
    {
        await using var phone = await Phone.StartAsync();
        // The first Next is tapped with no claim picked, so the show captures that error; picking
        // a claim in the Root picker then lets the flow continue.
        var output = await phone.RunAsync(SignIn.Concat(new[]
        {
            "tap \"Report an injury\"", "tap Next", "show", "pick Root 4795530", "tap Next", "tap No", "tap No", "tap No",
        }).Concat(SaveDraft).ToArray());

        Assert.Contains("Please select a claim.", LastShow(output));
        var draft = phone.Store.FindUser(UserName).DraftInjuryReport;
        Assert.Equal("4795530", draft.InjuryReportMaster.ClaimNumber);
        // The accident date is never typed in this run; it comes from the picked claim's record.
        Assert.Equal(new DateTime(2023, 2, 14), draft.InjuryReportMaster.AccidentDate);
    }

    [Fact]
    public async Task An_accident_date_in_the_future_or_before_the_user_s_birth_is_refused()
    {
        await using var phone = await Phone.StartAsync();
        var output = await phone.RunAsync(SignIn.Concat(new[]
        {
            "tap \"Report an injury\"", "tap \"Start a new claim\"",
            "date InjuryDate 2099-01-01", "tap Next", "show",
            "date InjuryDate 1980-01-01", "tap Next", "show",
        }).ToArray());

        // The text between the first and last show holds only the first show's screen, which has
        // the future-date error; the last show has the birth-date error.
        var future = output[output.IndexOf("> show")..output.LastIndexOf("> show")];
        Assert.Contains("The date can't be in the future.", future);
        Assert.Contains("The date can't be before your date of birth.", LastShow(output));
        // The date question is still on screen, so neither refused date moved the flow on.
        Assert.Contains("When did the accident happen?", LastShow(output));
    }

    [Fact]
    public async Task An_injury_needs_a_valid_combination_and_a_side_where_the_part_has_one_and_a_report_needs_an_injury()
    {
        await using var phone = await Phone.StartAsync();
        // Next is tapped with no injury and its prompts are answered before the first show. Then
        // an invalid type and part pair is picked, and finally a valid pair without a side is
        // added.
        var output = await phone.RunAsync(SignIn.Concat(NewClaimToInjuries).Concat(new[]
        {
            "tap Next", "answer \"Mental injury\"", "tap No", "answer OK", "show",
            "tap \"Add an injury\"", "pick \"Type of injury\" Concussion", "pick \"Body part\" Neck", "show",
            "pick \"Type of injury\" Sprain", "pick \"Body part\" Knee", "tap Add", "show",
        }).ToArray());

        // Splitting on the echoed show puts the first show's screen at index 1, the second at 2
        // and the third at 3; index 0 is everything before.
        var shows = output.Split("> show");
        Assert.Contains("What was injured?", shows[1]);
        Assert.Contains("This combination of injury type and body part is not valid.", shows[2]);
        // Once the pair is valid, the combination error is gone and only the missing side is
        // reported.
        Assert.DoesNotContain("not valid", shows[3]);
        Assert.Contains("Please select the side of the body.", shows[3]);
        // This message comes from the first Next with no injury added, so the whole output is
        // searched.
        Assert.Contains("Please add at least one injury.", output);
    }

    /// <summary>A draft saved earlier on the page of a view model, about an accident of 2025-03-10.</summary>
    static void SaveDraftAt(Phone phone, string viewModel, Action<InjuryReport> answers = null)
    {
        // Every part of the report is created non-null, so the answers callback and the resumed
        // pages can change lists and fields in place. The single default injury lets pages that
        // need an injury run. ResumeAt names the page to resume on by its view model's full type
        // name after a fixed prefix.
        var draft = new InjuryReport
        {
            InjuryReportMaster = new InjuryReportMaster { AccidentDate = new DateTime(2025, 3, 10), ResumeAt = "3:Pelraro.Jalmenia.Mobile.ViewModels.InjuryReport." + viewModel },
            InjuryReportEmployerInfo = new(),
            InjuryReportSpecificInjuries = new() { new InjuryReportSpecificInjury { SpecificNatureOfInjuryCode = "Burn", SpecificPartOfBodyCode = "Hand", SpecificSideOfBodyCode = "Right" } },
            InjuryReportInjuryDetail = new(),
            InjuryReportReturnToWork = new(),
            InjuryReportEmploymentDetails = new(),
        };
        // Runs before the draft is stored, so a test can adjust it, such as clearing the injuries
        // or adding employers.
        answers?.Invoke(draft);
        // Written straight into the store, so the next sign-in finds a draft the app never saved
        // itself.
        phone.Store.FindUser(UserName).DraftInjuryReport = draft;
    }

    /// <summary>
    /// Opens the report and chooses to continue the stored draft.
    /// </summary>
    static readonly string[] Resume = { "tap \"Report an injury\"", "answer \"Continue where I left off\"" };

    [Fact]
    public async Task A_report_is_completed_through_every_page_and_submitted_and_the_server_holds_it_without_the_draft()
    {
        await using var phone = await Phone.StartAsync();
        // The stored draft has its injuries cleared. Starting from the beginning then discards it,
        // and NewClaimToInjuries.Skip(1) drops the opening tap because the report is already open.
        SaveDraftAt(phone, "InjuryReportMentalHealthConcernsViewModel", draft => draft.InjuryReportSpecificInjuries.Clear());
        // On the return-to-work question the first answer is No, then Back and Yes. The stored
        // HasReturnedToWork is true, so the changed answer replaces the first. The terms view is
        // scrolled to its end before Accept.
        var output = await phone.RunAsync(SignIn.Concat(new[] { "tap \"Report an injury\"", "answer \"Start from the beginning\"" }).Concat(NewClaimToInjuries.Skip(1)).Concat(new[]
        {
            "tap \"Add an injury\"", "pick \"Type of injury\" Sprain", "pick \"Body part\" Knee", "pick \"Side of body\" Left", "tap Add", "tap Next",
            "tap Yes", "tap Yes", "tap Yes", "date InjuryDate 2025-03-12", "tap Next",
            "tap No", "tap \"2 to 8 weeks\"", "tap Back", "tap Yes", "date InjuryDate 2025-04-01", "tap Next",
            "pick Root Modified", "tap Next", "tap Yes",
            "type \"Rate of pay\" 25.50", "pick \"Pay period\" Hourly", "type \"Hours per week\" 40", "tap Next",
            "tap \"Add another employer\"", "type \"Business name\" \"Riverside Cafe\"", "type \"Supervisor's phone number\" 7805550188", "tap Add", "tap Next",
            "type Occupation \"Forklift operator\"", "type \"Business name\" \"Northgate Logistics\"", "type \"Business address\" \"14 Yard Road\"",
            "type \"Supervisor's name\" \"Dana Fox\"", "tap Next",
            "type \"Social insurance number\" 046454286", "tap Next", "tap Yes", "tap No",
            "scroll ContentScrollView", "tap Accept", "answer \"Go to dashboard\"",
        }).ToArray());

        Assert.Contains("[Alert] Report submitted", output);
        var user = phone.Store.FindUser(UserName);
        // Submitting removes the draft and adds the report to the user's list.
        Assert.Null(user.DraftInjuryReport);
        var report = Assert.Single(user.InjuryReports);
        // No claim number was entered for this new claim, yet the submitted report carries one.
        Assert.Equal("5140389", report.InjuryReportMaster.ClaimNumber);
        Assert.Equal(new DateTime(2025, 3, 10), report.InjuryReportMaster.AccidentDate);
        Assert.Equal("Knee", Assert.Single(report.InjuryReportSpecificInjuries).SpecificPartOfBodyCode);
        Assert.True(report.InjuryReportInjuryDetail.HasMentalHealthConcern);
        Assert.True(report.InjuryReportInjuryDetail.IsReceivingTreatment);
        var returnToWork = report.InjuryReportReturnToWork;
        // The picked Modified duty is stored as the code MODIFIED.
        Assert.Equal((true, new DateTime(2025, 3, 12), true, "MODIFIED", false),
            (returnToWork.HasMissedWorkBeyondAccident, returnToWork.FirstMissedWorkDate, returnToWork.HasReturnedToWork, returnToWork.CurrentWorkDutiesCode, returnToWork.IsOnPartialPay));
        var employment = report.InjuryReportEmploymentDetails;
        // Rate and hours typed as text come back as decimals, and the SIN keeps its leading zero
        // because it is stored as a string.
        Assert.Equal((new DateTime(2025, 4, 1), 25.50m, "Hourly", 40m, "046454286", "Forklift operator", true, false),
            (employment.ReturnToWorkDate, employment.RateOfPayBeforeAccident, employment.PayPeriodBeforeAccident, employment.HoursPerWeekBeforeAccident,
             employment.SocialInsuranceNumber, employment.Occupation, employment.IsSelfEmployed, employment.HasPersonalCoverage));
        // Each employer is flattened to name|location|contact|phone, so empty fields show as
        // adjacent pipes. The main employer comes first, then the added one, whose typed digits
        // are stored in a formatted phone layout.
        Assert.Equal(new[] { "Northgate Logistics|14 Yard Road|Dana Fox|", "Riverside Cafe|||(780) 555-0188" },
            report.InjuryReportEmployerInfo.Select(e => $"{e.EmployerName}|{e.EmployerLocation}|{e.EmployerContactName}|{e.EmployerContactPhoneNumber}"));
    }

    [Fact]
    public async Task An_edited_injury_and_other_employer_are_listed_with_their_new_values()
    {
        await using var phone = await Phone.StartAsync();
        SaveDraftAt(phone, "InjuryReportPhysicalInjuryViewModel");
        // Edit on the draft's only injury changes its body part, and Save returns to the list.
        var output = await phone.RunAsync(SignIn.Concat(Resume).Concat(new[] { "tap Edit", "pick \"Body part\" Wrist", "tap Save", "show" }).ToArray());
        // The side Right survives the edit, and the old Hand entry is replaced, not duplicated.
        Assert.Contains("Wrist, Right", LastShow(output));
        Assert.DoesNotContain("Hand, Right", LastShow(output));

        // The blank first entry stands where the submitted report puts the main employer. That
        // leaves the named entry as the other employer that Edit changes.
        SaveDraftAt(phone, "InjuryReportOtherEmployerViewModel", draft => draft.InjuryReportEmployerInfo.AddRange(new InjuryReportEmployerInfo[] { new(), new() { EmployerName = "Northwind Grocers" } }));
        output = await phone.RunAsync(SignIn.Skip(4).Concat(Resume).Concat(new[] { "tap Edit", "type \"Business name\" \"Northwind Grocers West\"", "tap Save", "show" }).ToArray());
        Assert.Contains("Northwind Grocers West", LastShow(output));
    }

    [Fact]
    public async Task A_draft_saved_after_adding_two_other_employers_resumes_with_both_and_submits_both()
    {
        await using var phone = await Phone.StartAsync();
        // The planted draft has no other employers; both are added in this run and then saved as a
        // draft again.
        SaveDraftAt(phone, "InjuryReportOtherEmployerViewModel");
        await phone.RunAsync(SignIn.Concat(Resume).Concat(new[]
        {
            "tap \"Add another employer\"", "type \"Business name\" \"Northwind Grocers\"", "tap Add",
            "tap \"Add another employer\"", "type \"Business name\" \"Riverside Cafe\"", "tap Add",
        }).Concat(SaveDraft).ToArray());

        // The first show after resuming must list both employers. The remaining pages are then
        // filled and the report submitted.
        var output = await phone.RunAsync(SignIn.Skip(4).Concat(Resume).Concat(new[]
        {
            "show", "tap Next", "type Occupation Cook", "type \"Business name\" \"Northgate Logistics\"", "type \"Business address\" \"14 Yard Road\"",
            "type \"Supervisor's name\" \"Dana Fox\"", "tap Next", "type \"Social insurance number\" 046454286", "tap Next",
            "scroll ContentScrollView", "tap Accept", "answer \"Go to dashboard\"",
        }).ToArray());

        Assert.Contains("Northwind Grocers", LastShow(output));
        Assert.Contains("Riverside Cafe", LastShow(output));
        var report = Assert.Single(phone.Store.FindUser(UserName).InjuryReports);
        // The main employer comes first, and the two others follow in the order they were added.
        Assert.Equal(new[] { "Northgate Logistics", "Northwind Grocers", "Riverside Cafe" }, report.InjuryReportEmployerInfo.Select(e => e.EmployerName));
    }

    [Fact]
    public async Task Missed_and_returned_to_work_dates_are_refused_before_the_accident_and_before_the_first_missed_day()
    {
        await using var phone = await Phone.StartAsync();
        // Setting HasMissedWorkBeyondAccident makes the resumed draft ask for the first missed
        // day.
        SaveDraftAt(phone, "InjuryReportDateFirstMissedWorkViewModel", draft => draft.InjuryReportReturnToWork.HasMissedWorkBeyondAccident = true);
        // A first missed day before the draft's accident date is refused, and a later day is
        // accepted. A return date one day before that first missed day is then refused.
        var output = await phone.RunAsync(SignIn.Concat(Resume).Concat(new[]
        {
            "date InjuryDate 2025-03-01", "tap Next", "show", "date InjuryDate 2025-03-12", "tap Next",
            "tap Yes", "date InjuryDate 2025-03-11", "tap Next", "show",
        }).ToArray());

        // shows[1] is the screen after the refused first missed day, and shows[2] the screen after
        // the refused return date.
        var shows = output.Split("> show");
        Assert.Contains("The first day of missed work can't be before the date of accident.", shows[1]);
        Assert.Contains("The return to work date can't be before the first day of missed work.", shows[2]);
    }

    [Fact]
    public async Task A_malformed_sin_is_refused_and_the_duty_to_cooperate_must_be_read_before_it_is_accepted()
    {
        await using var phone = await Phone.StartAsync();
        SaveDraftAt(phone, "InjuryReportSinViewModel");
        // A short number is refused. A nine-digit number differing from the accepted one only in
        // its last digit is refused too, so the check is more than a length test. The accepted
        // number then reaches Accept, which is tapped without scrolling the terms.
        var output = await phone.RunAsync(SignIn.Concat(Resume).Concat(new[]
        {
            "type \"Social insurance number\" 12345", "tap Next", "show",
            "type \"Social insurance number\" 046454287", "tap Next", "show",
            "type \"Social insurance number\" 046454286", "tap Next", "tap Accept", "answer OK",
        }).ToArray());

        var shows = output.Split("> show");
        Assert.Contains("Please enter a valid 9-digit social insurance number.", shows[1]);
        Assert.Contains("Please enter a valid 9-digit social insurance number.", shows[2]);
        // Accepting without scrolling raises this alert instead of submitting.
        Assert.Contains("[Alert] Report an injury: Please read the entire page before you accept.", output);
        // Nothing is submitted, because acceptance was refused.
        Assert.Empty(phone.Store.FindUser(UserName).InjuryReports);
    }
}
