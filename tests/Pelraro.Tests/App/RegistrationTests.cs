/*
 * Registers accounts on a simulated phone, through the claim path and the no-claim path, then
 * signs in. It also checks the lockout after repeated failed claim matches and verifying an
 * unverified account with a claim. Step arrays are joined into one run per test, and the store is
 * read afterwards for the account's state.
 */
using Pelraro.Tests.TestSupport;

namespace Pelraro.Tests.App;

/// <summary>Account registration with a claim, without one, and verifying an unverified account.</summary>
public class RegistrationTests
{
    /// <summary>
    /// Pages past the intro to the create-account button.
    /// </summary>
    static readonly string[] ToRegistration = { "tap NextButton", "tap NextButton", "tap NextButton", "tap CreateAccountButton" };

    /// <summary>
    /// Only the date of birth varies, so one call matches the claim and another fails the match.
    /// </summary>
    static string[] Claim(string birthDate) => new[]
    {
        "type \"Claim number\" 5130266", "date \"Date of accident\" 2025-03-11", "check \"I am the injured worker\" on", "tap Next",
        $"date \"Date of birth\" {birthDate}", "type \"Phone number\" 7805550111", "tap Submit",
    };

    /// <summary>
    /// The terms view is scrolled before Next, and the closing alert is dismissed.
    /// </summary>
    static readonly string[] CredentialsAndTerms =
    {
        "type \"Email address\" new.worker@example.com", "type \"Confirm email address\" new.worker@example.com",
        "type Password HarbourLights9", "type \"Confirm password\" HarbourLights9", "tap Next",
        "scroll TermsConditionsView_ConfirmTermsConditionsPage_TacView", "tap Next", "answer Close",
    };

    /// <summary>
    /// Signs in with the new credentials right after registration, then shows the screen.
    /// </summary>
    static readonly string[] SignIn = { "type UserNameEntry new.worker@example.com", "type PasswordEntry HarbourLights9", "tap LoginButton", "show" };

    [Fact]
    public async Task A_worker_registers_with_a_claim_and_signs_in_with_the_new_account()
    {
        await using var phone = await Phone.StartAsync();
        var output = await phone.RunAsync(ToRegistration.Concat(Claim("1988-04-21")).Concat(CredentialsAndTerms).Concat(SignIn).ToArray());
        Assert.Contains("[Alert] Account created", output);
        Assert.Contains("page: Home", output);
        Assert.Contains("Claim 5130266", output);
        // Registering with a matching claim makes the account verified at once.
        Assert.True(phone.Store.FindUser("new.worker@example.com").IsVerified);
    }

    [Fact]
    public async Task A_wrong_date_of_birth_is_refused_and_repeated_failures_are_stopped()
    {
        await using var phone = await Phone.StartAsync();
        // The wrong birth date fails the first submit and two more submits fail. The fourth, now
        // with the right date, is still refused.
        var output = await phone.RunAsync(ToRegistration.Concat(Claim("1988-04-22")).Concat(new[] { "show", "tap Submit", "tap Submit", "date \"Date of birth\" 1988-04-21", "tap Submit", "show" }).ToArray());
        // Covers the first show up to the next Submit tap, which is the screen after the first
        // failure only.
        var firstTry = output[output.IndexOf("> show")..];
        Assert.Contains("We couldn't find a claim that matches the information you entered.", firstTry[..firstTry.IndexOf("> tap Submit")]);
        Assert.Contains("You have made too many attempts.", output[output.LastIndexOf("> show")..]);
        // No account is created for the address.
        Assert.Null(phone.Store.FindUser("new.worker@example.com"));
    }

    [Fact]
    public async Task A_worker_without_a_claim_registers_unverified_and_verifies_the_account_with_a_claim()
    {
        await using var phone = await Phone.StartAsync();
        // The postal code is typed in lower case without a space.
        var output = await phone.RunAsync(ToRegistration.Concat(new[]
        {
            "tap \"I don't have a claim number\"", "type \"First name\" Sam", "type \"Last name\" Whitfield",
            "date \"Date of birth\" 1995-08-09", "pick \"Legal gender\" X", "type \"Phone number\" 7805550123",
            "type AddressLineOneEntry \"12 Birch Road\"", "type CityEntry Edmonton", "pick ProvincePicker Alberta",
            "type PostalCodeEntry t5j3n4", "check \"I am the injured worker\" on", "tap Submit",
        }).Concat(CredentialsAndTerms).Concat(SignIn).Concat(new[]
        {
            "tap \"Verify account\"", "type \"Claim number\" 5140388", "date \"Date of accident\" 2025-06-02",
            "date \"Date of birth\" 1995-08-09", "check \"I am the injured worker\" on", "tap Verify", "answer \"Go to dashboard\"", "show",
            "tap Profile", "tap \"Update contact information\"", "show",
        }).ToArray());
        Assert.Contains("Verify your account", output);
        // The dashboard reached after verifying shows the claim.
        Assert.Contains("Claim 5140388", output[output.IndexOf("> answer \"Go to dashboard\"")..]);
        var profile = output[output.LastIndexOf("> show")..];
        // The profile shows the postal code in upper case with a space, and the phone number
        // formatted.
        Assert.Contains("12 Birch Road Edmonton AB  T5J 3N4", profile);
        Assert.Contains("(780) 555-0123", profile);
        var user = phone.Store.FindUser("new.worker@example.com");
        Assert.True(user.IsVerified);
        // The stored postal code is normalized the same way.
        Assert.Equal("T5J 3N4", user.Profile.Address.PostalCode);
    }

    [Fact]
    public async Task The_unverified_sample_user_verifies_with_his_own_claim()
    {
        await using var phone = await Phone.StartAsync();
        // Switched off before sign-in, so the run goes straight from login to verifying.
        phone.Store.FindUser("jordan.okafor@example.com").RequireTacAcceptance = false;
        var output = await phone.RunAsync(
            "tap NextButton", "tap NextButton", "tap NextButton", "tap SignInButton",
            "type UserNameEntry jordan.okafor@example.com", "type PasswordEntry Prairie-Sky-17", "tap LoginButton",
            "tap \"Verify account\"", "type \"Claim number\" 5011842", "date \"Date of accident\" 2025-04-22",
            "date \"Date of birth\" 1991-11-30", "check \"I am the injured worker\" on", "tap Verify", "answer \"Go to dashboard\"", "show");
        Assert.Contains("[Alert] Account verified", output);
        // Carriage returns are removed so the two-line expectation matches; the carousel holds
        // only the verified claim.
        Assert.Contains("[CarouselView ClaimsCarousel] 1 item\n  - Claim 5011842", output[output.LastIndexOf("> show")..].Replace("\r", ""));
        Assert.True(phone.Store.FindUser("jordan.okafor@example.com").IsVerified);
    }
}
