/*
 * Drives a simulated phone with text commands to check the first-start welcome pages, signing in
 * with a wrong and then the right password, the lockout after repeated failures, and the
 * forgot-password flow. Each test starts its own Phone and runs command scripts. Each script
 * returns a text transcript, and the tests assert on it or on phone.Store, which holds server-side
 * state such as sent emails. State carries across RunAsync calls on the same phone, so a later
 * call can skip the welcome pages.
 */
using Pelraro.Tests.TestSupport;

namespace Pelraro.Tests.App;

/// <summary>The start (welcome pages, then sign-in), signing in and out, forgot password and sign-in help.</summary>
public class StartAndSignInTests
{
    /// <summary>
    /// The sign-in name and password the phone's store must accept; the other app tests use the
    /// same pair.
    /// </summary>
    const string User = "avery.lindqvist@example.com";
    const string Password = "Spruce-Trail-42";

    [Fact]
    public async Task First_start_shows_the_welcome_pages_then_sign_in_and_a_second_start_goes_straight_to_sign_in()
    {
        await using var phone = await Phone.StartAsync();
        // Three NextButton taps page through the welcome screens before SignInButton opens the
        // sign-in page.
        var first = await phone.RunAsync("tap NextButton", "tap NextButton", "tap NextButton", "tap SignInButton", "show");
        // Index 1 is checked rather than 0, so the first page description is expected on the
        // transcript's second line.
        Assert.StartsWith("page: Welcome", first.Split('\n')[1]);
        Assert.Contains("page: Sign in", first);
        Assert.Contains("[Entry UserNameEntry]", first);
        Assert.Contains("[Entry PasswordEntry]", first);
        Assert.Contains("[Button LoginButton]", first);

        // No welcome taps this time: the welcome pages must not come back once they have been
        // finished.
        var second = await phone.RunAsync("show");
        Assert.DoesNotContain("Welcome", second);
        Assert.Contains("[Entry UserNameEntry]", second);
    }

    [Fact]
    public async Task Wrong_password_is_refused_right_one_reaches_home_and_sign_out_returns_with_the_name_remembered()
    {
        await using var phone = await Phone.StartAsync();
        await phone.RunAsync("tap NextButton", "tap NextButton", "tap NextButton", "tap SignInButton");
        // Shows the refusal first, then ticks remember-me before the right password, so the later
        // sign-out shows whether the name was kept.
        var output = await phone.RunAsync(
            $"type UserNameEntry {User}", "type PasswordEntry wrong", "tap LoginButton", "show",
            "check RememberUserNameCheckBox on", $"type PasswordEntry {Password}", "tap LoginButton",
            "tap Menu", "tap \"Sign out\"", "answer Yes", "show");
        Assert.Contains("The email address or password is incorrect.", output);
        Assert.Contains("page: Home", output);
        // Only the text after the last show is searched, so the name must be prefilled on the
        // sign-in page reached after sign-out, not merely typed earlier.
        Assert.Contains($"[Entry UserNameEntry] Email address = \"{User}\"", output[output.LastIndexOf("> show")..]);
    }

    [Fact]
    public async Task Repeated_failures_lock_the_account_even_for_the_right_password()
    {
        await using var phone = await Phone.StartAsync();
        // Five failed attempts in a row are expected to lock the account before the right password
        // is tried.
        var fail = Enumerable.Repeat("tap LoginButton", 5);
        var output = await phone.RunAsync(new[] { "tap NextButton", "tap NextButton", "tap NextButton", "tap SignInButton", $"type UserNameEntry {User}", "type PasswordEntry wrong" }
            .Concat(fail).Concat(new[] { $"type PasswordEntry {Password}", "tap LoginButton", "show" }).ToArray());
        Assert.DoesNotContain("page: Home", output);
        Assert.Contains("Your account is locked", output[output.LastIndexOf("> show")..]);
    }

    [Fact]
    public async Task Forgot_password_shows_the_servers_answer_and_sends_the_reset_email_only_for_a_matching_birth_date()
    {
        await using var phone = await Phone.StartAsync();
        await phone.RunAsync("tap NextButton", "tap NextButton", "tap NextButton", "tap SignInButton");
        // The first birth date must not match and shows the server's refusal; the second must
        // match, raising the email alert that is closed with Close.
        var output = await phone.RunAsync(
            "tap LoginHelpButton", "tap ResetPasswordButton", $"type EmailAddressEntry {User}",
            "date DateOfBirthPicker 1984-06-13", "tap SubmitButton", "show",
            "date DateOfBirthPicker 1984-06-12", "tap SubmitButton", "answer Close");
        Assert.Contains("page: Sign-in help", output);
        Assert.Contains("The information you entered doesn't match our records.", output);
        Assert.Contains("[Alert] We've sent you an email.", output);
        // Assert.Single also proves that the refused attempt sent no email.
        Assert.Equal(User, Assert.Single(phone.Store.SentEmails).UserName);
    }
}
