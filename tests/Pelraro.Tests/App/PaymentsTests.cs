/*
 * Checks the payments area on a simulated phone: the payments list and its paging, one claim's
 * payments, the compensation-rate picker and the T5 reprint request, and what an unverified user
 * without payments sees. Tests may add records to the store before the run, then read both the
 * printed screen and the store afterwards.
 */
using Pelraro.Jalmenia.SecureProxy.Api.Models;
using Phone = Pelraro.Tests.TestSupport.Phone;
using Pelraro.Tests.TestSupport;

namespace Pelraro.Tests.App;

/// <summary>Payments, the compensation rate and the T5 reprint.</summary>
public class PaymentsTests
{
    /// <summary>
    /// Defaults to the verified sample user; the last test passes another user's credentials.
    /// </summary>
    static string[] SignIn(string user = "avery.lindqvist@example.com", string password = "Spruce-Trail-42") => new[]
    {
        "tap NextButton", "tap NextButton", "tap NextButton", "tap SignInButton",
        $"type UserNameEntry {user}", $"type PasswordEntry {password}", "tap LoginButton",
    };

    /// <summary>
    /// Searches only from the last occurrence of the echoed command onward. A missing command gives
    /// -1, and building the range throws.
    /// </summary>
    static string After(string output, string command) => output[output.LastIndexOf("> " + command)..];

    [Fact]
    public async Task Payments_lists_the_users_payments_newest_first_with_amounts_dates_and_claims()
    {
        await using var phone = await Phone.StartAsync();
        phone.Store.FindUser("avery.lindqvist@example.com").Payments.Add(new Payment
        {
            ClaimNumber = "4795530", Amount = 75.10m, Description = "Mileage", Status = "Issued",
            IssueDate = new DateTime(2025, 2, 3), FromDate = new DateTime(2025, 1, 6), ToDate = new DateTime(2025, 1, 10),
        });
        // OverlayButton is tapped after the show, so its text appears after that command.
        var output = await phone.RunAsync(SignIn().Concat(new[] { "tap Payments", "show", "tap OverlayButton" }).ToArray());
        var shown = After(output, "show");
        // Five items: the added payment plus four the store already holds, a count the paging test
        // also relies on (4 + 21 = 25).
        Assert.Contains("[CollectionView] 5 items", shown);
        // The added payment is issued later than the others, so it is listed first. It shows its
        // amount to two decimals, month-day-year dates, its date range and its claim, and a
        // pending item follows it.
        Assert.Matches(@"- \$75\.10\s+Issued:\s+Feb 03, 2025\s+Mileage\s+Jan 06, 2025\s+to\s+Jan 10, 2025\s+Claim:\s+4795530\s+- \$46\.25\s+Pending review", shown);
        Assert.Contains("Payments in process may take a few business days to arrive.", After(output, "tap OverlayButton"));
    }

    [Fact]
    public async Task Scrolling_to_the_end_of_the_payments_loads_the_ones_after_the_first_twenty()
    {
        await using var phone = await Phone.StartAsync();
        var payments = phone.Store.FindUser("avery.lindqvist@example.com").Payments;
        // Twenty-one payments whose amounts equal their day; with the four already held, there are
        // twenty-five in all.
        for (int day = 1; day <= 21; day++)
            payments.Add(new Payment { ClaimNumber = "4820117", Amount = day, Description = "Mileage", Status = "Issued", IssueDate = new DateTime(2022, 1, day) });
        // Scrolling to the pending item reaches the end of what is loaded and loads the rest.
        var output = await phone.RunAsync(SignIn().Concat(new[] { "tap Payments", "show", "scroll \"Pending review\"", "show" }).ToArray());
        // The slice between the first show and the scroll excludes the later show; the first page
        // holds twenty items.
        Assert.Contains("[CollectionView] 20 items", output[output.IndexOf("> show")..output.IndexOf("> scroll")]);
        Assert.Contains("[CollectionView] 25 items", After(output, "show"));
    }

    [Fact]
    public async Task The_payments_of_a_claim_opened_from_its_detail_are_that_claims_only_and_lead_back_to_it()
    {
        await using var phone = await Phone.StartAsync();
        var output = await phone.RunAsync(SignIn().Concat(new[] { "tap \"All claims\"", "tap 4795530", "tap Payments", "show", "tap 4795530" }).ToArray());
        // Opened from a claim, the list holds only that claim's single payment.
        Assert.Matches(@"\[CollectionView\] 1 item\s+- \$312\.00\s+Issued:\s+Mar 10, 2023\s+Prescription expense", After(output, "show"));
        // Tapping the claim number returns to that claim's page.
        Assert.Contains("page: Claim number: 4795530", After(output, "tap 4795530"));
    }

    [Fact]
    public async Task Compensation_rate_offers_the_claims_that_have_a_compensation_rate_letter()
    {
        await using var phone = await Phone.StartAsync();
        var output = await phone.RunAsync(SignIn().Concat(new[] { "tap Payments", "tap \"Compensation rate\"", "show" }).ToArray());
        // No claim is selected at first, and only one claim is offered.
        Assert.Contains("[Picker CompensationRateClaimEntry] Select a claim = (none)  (4820117   September 03, 2024)", After(output, "show"));
    }

    [Fact]
    public async Task A_T5_reprint_confirms_the_address_takes_the_year_picked_and_is_not_offered_again()
    {
        await using var phone = await Phone.StartAsync();
        // Read after the run to see which form details the app marked.
        var forms = phone.Store.FindUser("avery.lindqvist@example.com").T5TaxForms;
        var output = await phone.RunAsync(SignIn().Concat(new[]
        {
            "tap Payments", "tap \"Request your T5\"", "show", "tap Confirm", "answer \"2024 (4820117)\"", "show", "tap \"Submit request\"",
            "tap \"Request your T5\"", "tap Confirm",
        }).ToArray());
        // The search text pairs show with the page line that follows it, which picks the address
        // confirmation screen rather than the later review.
        Assert.Contains("1204 Aspen Crescent NW Edmonton AB  T5X 0A1", After(output, "show\npage: Request your T5"));
        Assert.Matches(@"Review your request\s+Claim: 4820117\s+Requested for\s+2024", After(output, "show"));
        Assert.True(forms.Single(f => f.ClaimNumber == "4820117").TaxFormDetails.Single().IsReprintRequested);
        // Only the picked year's form is marked; the other claim's form is untouched.
        Assert.False(forms.Single(f => f.ClaimNumber == "4795530").TaxFormDetails.Single().IsReprintRequested);
        // On the second request, the sheet offers only the year not yet requested.
        Assert.Contains("[ActionSheet] Request your T5  (answer: 2023 (4795530) | Cancel)", After(output, "tap Confirm"));
    }

    [Fact]
    public async Task The_confirm_address_action_offers_only_the_years_of_its_claim()
    {
        await using var phone = await Phone.StartAsync();
        // Opened from a notification about one claim, the sheet offers only that claim's year.
        var output = await phone.RunAsync(SignIn().Concat(new[] { "tap Menu", "tap \"Notifications (2)\"", "tap \"Confirm address\"", "tap Confirm" }).ToArray());
        Assert.Contains("[ActionSheet] Request your T5  (answer: 2024 (4820117) | Cancel)", output);
    }

    [Fact]
    public async Task An_unverified_user_without_payments_sees_the_empty_list_and_no_T5_or_direct_deposit()
    {
        await using var phone = await Phone.StartAsync();
        var user = phone.Store.FindUser("jordan.okafor@example.com");
        // Switched off before sign-in, so the run goes straight from login to Payments.
        user.RequireTacAcceptance = false;
        // A T5 form is added, so a missing T5 entry shows it is hidden for this user, not absent
        // for lack of forms.
        user.T5TaxForms.Add(new T5TaxForm { ClaimNumber = "5011842", TaxFormDetails = new() { new TaxFormDetails { TaxYear = "2025" } } });
        var output = await phone.RunAsync(SignIn("jordan.okafor@example.com", "Prairie-Sky-17").Concat(new[] { "tap Payments", "show" }).ToArray());
        var shown = After(output, "show");
        Assert.Contains("You have no payments to show.", shown);
        Assert.DoesNotContain("Request your T5", shown);
        // The leading newline and indent match only a line that begins with the text, not other
        // text that contains it.
        Assert.DoesNotContain("\n  Direct deposit", shown);
    }
}
