using Pelraro.Tests.TestSupport;

namespace Pelraro.Tests.App;

/// <summary>The injury report: starting it from a claim or a date, the accident and the injury, drafts.</summary>
public class InjuryReportTests
{
    const string UserName = "avery.lindqvist@example.com";

    static readonly string[] SignIn =
    {
        "tap NextButton", "tap NextButton", "tap NextButton", "tap SignInButton",
        "type UserNameEntry " + UserName, "type PasswordEntry Spruce-Trail-42", "tap LoginButton",
    };

    static readonly string[] NewClaimToInjuries =
    {
        "tap \"Report an injury\"", "tap \"Start a new claim\"", "date InjuryDate 2025-03-10", "tap Next",
        "tap Yes", "tap No", "tap No",
    };

    static readonly string[] SaveDraft = { "back", "answer \"Save as draft\"", "answer OK" };

    static string LastShow(string output) => output[output.LastIndexOf("> show")..];

    [Fact]
    public async Task A_new_claim_s_report_is_saved_as_a_draft_and_resumed_at_the_page_it_was_left_on()
    {
        await using var phone = await Phone.StartAsync();
        await phone.RunAsync(SignIn.Concat(NewClaimToInjuries).Concat(new[]
        {
            "tap \"Add an injury\"", "pick \"Type of injury\" Sprain", "pick \"Body part\" Knee", "pick \"Side of body\" Left", "tap Add",
            "tap Next",
        }).Concat(SaveDraft).ToArray());

        var draft = phone.Store.FindUser(UserName).DraftInjuryReport;
        Assert.Null(draft.InjuryReportMaster.ClaimNumber);
        Assert.Equal(new DateTime(2025, 3, 10), draft.InjuryReportMaster.AccidentDate);
        Assert.True(draft.InjuryReportInjuryDetail.IsMotorVehicleAccident);
        Assert.False(draft.InjuryReportMaster.IsAccidentOutsideOfAlberta);
        Assert.False(draft.InjuryReportMaster.LivesOutsideOfAlberta);
        var injury = Assert.Single(draft.InjuryReportSpecificInjuries);
        Assert.Equal(("Sprain/strain", "Knee", "Left"), (injury.SpecificNatureOfInjuryCode, injury.SpecificPartOfBodyCode, injury.SpecificSideOfBodyCode));

        var output = await phone.RunAsync(SignIn.Skip(4).Concat(new[] { "tap \"Report an injury\"", "answer \"Continue where I left off\"", "show" }).ToArray());
        Assert.Contains("Mental health concerns", LastShow(output));
    }

    [Fact]
    public async Task A_report_about_a_claim_needs_the_claim_picked_and_takes_its_number_and_accident_date()
    {
        await using var phone = await Phone.StartAsync();
        var output = await phone.RunAsync(SignIn.Concat(new[]
        {
            "tap \"Report an injury\"", "tap Next", "show", "pick Root 4795530", "tap Next", "tap No", "tap No", "tap No",
        }).Concat(SaveDraft).ToArray());

        Assert.Contains("Please select a claim.", LastShow(output));
        var draft = phone.Store.FindUser(UserName).DraftInjuryReport;
        Assert.Equal("4795530", draft.InjuryReportMaster.ClaimNumber);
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

        var future = output[output.IndexOf("> show")..output.LastIndexOf("> show")];
        Assert.Contains("The date can't be in the future.", future);
        Assert.Contains("The date can't be before your date of birth.", LastShow(output));
        Assert.Contains("When did the accident happen?", LastShow(output));
    }

    [Fact]
    public async Task An_injury_needs_a_valid_combination_and_a_side_where_the_part_has_one_and_a_report_needs_an_injury()
    {
        await using var phone = await Phone.StartAsync();
        var output = await phone.RunAsync(SignIn.Concat(NewClaimToInjuries).Concat(new[]
        {
            "tap Next", "answer \"Mental injury\"", "tap No", "answer OK", "show",
            "tap \"Add an injury\"", "pick \"Type of injury\" Concussion", "pick \"Body part\" Neck", "show",
            "pick \"Type of injury\" Sprain", "pick \"Body part\" Knee", "tap Add", "show",
        }).ToArray());

        var shows = output.Split("> show");
        Assert.Contains("What was injured?", shows[1]);
        Assert.Contains("This combination of injury type and body part is not valid.", shows[2]);
        Assert.DoesNotContain("not valid", shows[3]);
        Assert.Contains("Please select the side of the body.", shows[3]);
        Assert.Contains("Please add at least one injury.", output);
    }
}
