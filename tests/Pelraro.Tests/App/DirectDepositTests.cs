using Pelraro.Tests.TestSupport;

namespace Pelraro.Tests.App;

/// <summary>Direct deposit: the terms, the banking details and the details page.</summary>
public class DirectDepositTests
{
    static readonly string[] OpenTheTerms =
    {
        "tap NextButton", "tap NextButton", "tap NextButton", "tap SignInButton",
        "type UserNameEntry avery.lindqvist@example.com", "type PasswordEntry Spruce-Trail-42", "tap LoginButton",
        "tap Menu", "tap \"Direct deposit\"", "tap Button_EftDetailsPage_Update",
    };

    static string[] Enter(string transit, string institution, string account, string confirmAccount) => new[]
    {
        $"type Entry_EftApplicationPage_BranchNumber \"{transit}\"", $"type Entry_EftApplicationPage_BankId \"{institution}\"",
        $"type Entry_EftApplicationPage_BankAccountNumber \"{account}\"", $"type Entry_EftApplicationPage_ConfirmBranchNumber \"{transit}\"",
        $"type Entry_EftApplicationPage_ConfirmBankId \"{institution}\"", $"type Entry_EftApplicationPage_ConfirmBankAccountNumber \"{confirmAccount}\"",
        "tap Button_EftApplicationPage_Next",
    };

    [Fact]
    public async Task A_user_accepts_the_terms_gives_the_numbers_and_the_details_page_shows_them_masked()
    {
        await using var phone = await Phone.StartAsync();
        var output = await phone.RunAsync(OpenTheTerms.Append("tap Button_EftTermsAndConditionsPage_Submit")
            .Concat(Enter("12345", "004", "9876543210", "9876543210")).Concat(new[] { "answer Close", "show" }).ToArray());

        Assert.Contains("[Alert] Thank you: Your direct deposit request has been received.", output);
        var details = output[output.LastIndexOf("> show")..];
        Assert.Contains("page: Direct deposit", details);
        Assert.Contains("**345", details);
        Assert.Contains("*******210", details);
        var stored = phone.Store.FindUser("avery.lindqvist@example.com").DirectDeposit;
        Assert.Equal(("12345", "004", "9876543210"), (stored.TransitNumber, stored.InstitutionNumber, stored.AccountNumber));
    }

    [Fact]
    public async Task Numbers_of_the_wrong_length_empty_or_not_matching_are_refused_with_their_messages()
    {
        await using var phone = await Phone.StartAsync();
        var output = await phone.RunAsync(OpenTheTerms.Append("tap Button_EftTermsAndConditionsPage_Submit")
            .Concat(Enter("1234", "04", "", "1")).Append("show").ToArray());

        var page = output[output.LastIndexOf("> show")..];
        Assert.Contains("Please enter a valid 5-digit transit number.", page);
        Assert.Contains("Please enter a valid 3-digit institution number.", page);
        Assert.Contains("Please enter a valid account number.", page);
        Assert.Contains("The account numbers don't match.", page);
        Assert.Contains("Please correct the errors on this page.", page);
        Assert.DoesNotContain("Thank you", output);
        Assert.Null(phone.Store.FindUser("avery.lindqvist@example.com").DirectDeposit);
    }

    [Fact]
    public async Task Declining_the_terms_is_recorded_and_leads_home()
    {
        await using var phone = await Phone.StartAsync();
        var output = await phone.RunAsync(OpenTheTerms.Append("tap Button_EftTermsAndConditionsPage_Cancel").ToArray());

        Assert.Contains("page: Home", output[output.LastIndexOf("> tap Button_EftTerms")..]);
        var user = phone.Store.FindUser("avery.lindqvist@example.com");
        Assert.NotNull(user.DirectDepositTermsDeclinedAt);
        Assert.Null(user.DirectDeposit);
    }
}
