/*
 * Checks the profile pages through the simulated phone: contact details, adding a phone, address
 * matching, changing email and password, the password rules, a server-required password change at
 * sign-in, and deleting the account. Scripts are built with Steps from reusable pieces and run in
 * a single RunAsync call. Last trims the transcript to the final show. Results are checked both in
 * the transcript and in phone.Store, whose user record is what later sign-ins in the same script
 * are checked against.
 */
using Pelraro.Tests.TestSupport;

namespace Pelraro.Tests.App;

/// <summary>The user profile: account, contact information, phones, address, email, password and deleting the account.</summary>
public class UserProfileTests
{
    const string User = "avery.lindqvist@example.com";
    const string Password = "Spruce-Trail-42";

    /// <summary>
    /// Pages through the first-start welcome screens to the sign-in page.
    /// </summary>
    static readonly string[] Welcome = { "tap NextButton", "tap NextButton", "tap NextButton", "tap SignInButton" };

    /// <summary>
    /// Defaults to the account the store holds; a changed email or password is passed in to sign in
    /// with the new value.
    /// </summary>
    static string[] SignIn(string user = User, string password = Password) =>
        new[] { $"type UserNameEntry {user}", $"type PasswordEntry {password}", "tap LoginButton" };

    static readonly string[] ContactInformation = { "tap Menu", "tap Profile", "tap \"Update contact information\"" };

    /// <summary>
    /// Flattens the pieces, in order, into one command array; params lets each piece be passed as a
    /// separate argument.
    /// </summary>
    static string[] Steps(params IEnumerable<string>[] parts) => parts.SelectMany(p => p).ToArray();

    /// <summary>
    /// If no show ran, LastIndexOf gives -1 and the range throws ArgumentOutOfRangeException.
    /// </summary>
    static string Last(string output) => output[output.LastIndexOf("> show")..];

    [Fact]
    public async Task The_profile_shows_the_name_birth_date_address_and_phones_of_the_data_file()
    {
        await using var phone = await Phone.StartAsync();
        // The profile opens from the contact information link, and only the final show is
        // searched.
        var output = await phone.RunAsync(Steps(Welcome, SignIn(), ContactInformation, new[] { "show" }));
        var shown = Last(output);
        Assert.Contains("page: My profile", shown);
        Assert.Contains("Avery Lindqvist", shown);
        Assert.Contains("Jun 12, 1984", shown);
        // The address is expected on one line, with two spaces before the postal code.
        Assert.Contains("1204 Aspen Crescent NW Edmonton AB  T5X 0A1", shown);
        Assert.Contains("(780) 555-0123", shown);
    }

    [Fact]
    public async Task An_added_phone_is_stored_and_listed_and_one_already_on_the_profile_is_refused()
    {
        await using var phone = await Phone.StartAsync();
        // The first number is expected to be on the profile already and refused with an alert. The
        // second is new and is added without picking a type again, so the picker must keep Home.
        var output = await phone.RunAsync(Steps(Welcome, SignIn(), ContactInformation, new[]
        {
            "tap \"Add phone number\"", "type \"Phone number\" 7805550123", "pick \"Phone type\" Home", "tap Add", "show",
            "type \"Phone number\" 4035550188", "tap Add", "answer OK", "show",
        }));
        Assert.Contains("This phone number is already on your profile.", output);
        Assert.Contains("(403) 555-0188", Last(output));
        // The number is stored as bare digits and shown formatted; a newly added phone is not made
        // the default.
        var added = phone.Store.FindUser(User).Profile.Phones.Single(p => p.FullPhoneString == "4035550188");
        Assert.Equal("HOME", added.PhoneTypeCode.Key);
        Assert.False(added.DefaultFlag);
    }

    [Fact]
    public async Task An_address_the_server_cannot_match_goes_to_the_validation_page_and_the_suggestion_is_stored()
    {
        await using var phone = await Phone.StartAsync();
        // An address the server can't match leads to the confirm page with its suggestion, which
        // Continue accepts.
        var output = await phone.RunAsync(Steps(Welcome, SignIn(), ContactInformation, new[]
        {
            "tap Edit", "type \"Address line 1\" 316 Birchwood Dr", "type City Red Deer", "type \"Postal code\" T4N 2K7",
            "tap Save", "show", "tap Continue", "answer OK", "show",
        }));
        Assert.Contains("page: Confirm your address", output);
        Assert.Contains("We found a possible match for your address.", output);
        Assert.Contains("315 Birchwood Drive Red Deer AB  T4N 2K7", Last(output));
        // The store keeps the suggested first line, not the typed one.
        Assert.Equal("315 Birchwood Drive", phone.Store.FindUser(User).Profile.Address.AddressLine1);
    }

    [Fact]
    public async Task A_changed_email_is_the_user_name_that_signs_in_after_a_wrong_password_is_refused()
    {
        await using var phone = await Phone.StartAsync();
        const string newUser = "avery.l@example.org";
        // A wrong current password is tried first. The change then goes through, the user signs
        // out, and the old name is refused before the new name signs in.
        var output = await phone.RunAsync(Steps(Welcome, SignIn(), new[]
        {
            "tap Menu", "tap Profile", "tap \"Change email address\"", "type \"Current password\" wrong",
            $"type \"New email address\" {newUser}", $"type \"Confirm new email address\" {newUser}", "tap Submit", "show",
            $"type \"Current password\" {Password}", "tap Submit", "answer Close", "tap Menu", "tap \"Sign out\"", "answer Yes",
        }, SignIn(), new[] { "show" }, SignIn(newUser), new[] { "show" }));
        Assert.Contains("Your current password is incorrect.", output);
        Assert.Contains("The email address or password is incorrect.", output);
        Assert.Contains("page: Home", Last(output));
        // FindUser by the new address finds the record, so the email is what the account is keyed
        // by.
        Assert.Equal(newUser, phone.Store.FindUser(newUser).Profile.EmailAddress);
    }

    [Fact]
    public async Task A_changed_password_signs_the_user_out_and_only_the_new_one_signs_in()
    {
        await using var phone = await Phone.StartAsync();
        // After the change is confirmed, the user is back at sign-in; the old password is then
        // refused and only the new one reaches home.
        var output = await phone.RunAsync(Steps(Welcome, SignIn(), new[]
        {
            "tap Menu", "tap Profile", "tap \"Change password\"", $"type \"Current password\" {Password}",
            "type \"New password\" Maple!Leaf88", "type \"Confirm new password\" Maple!Leaf88", "tap Submit", "answer Close", "show",
        }, SignIn(), new[] { "show" }, SignIn(User, "Maple!Leaf88"), new[] { "show" }));
        Assert.Contains("Your password has been changed.", output);
        Assert.Contains("The email address or password is incorrect.", output);
        Assert.Contains("page: Home", Last(output));
    }

    [Fact]
    public async Task Passwords_the_rules_reject_are_refused_with_their_messages()
    {
        await using var phone = await Phone.StartAsync();
        // Each attempt breaks one rule: too short, missing required character kinds, a symbol
        // outside the allowed set, and finally a confirmation that differs.
        var output = await phone.RunAsync(Steps(Welcome, SignIn(), new[]
        {
            "tap Menu", "tap Profile", "tap \"Change password\"", $"type \"Current password\" {Password}",
            "type \"New password\" Ab1", "tap Submit", "show",
            "type \"New password\" abcdefgh", "tap Submit", "show",
            "type \"New password\" Abc#defg1", "tap Submit", "show",
            "type \"New password\" Maple!Leaf88", "type \"Confirm new password\" Maple!Leaf89", "tap Submit", "show",
        }));
        Assert.Contains("Your password must be at least 8 characters long.", output);
        Assert.Contains("Your new password doesn't meet the requirements.", output);
        Assert.Contains("Your password can only contain letters, numbers and the symbols ! @ $ % & * + ?", output);
        Assert.Contains("The passwords don't match.", Last(output));
        // None of the refused attempts changed the stored password.
        Assert.Equal(Password, phone.Store.FindUser(User).Password);
    }

    [Fact]
    public async Task A_user_the_server_asks_for_a_new_password_sets_it_at_sign_in_without_the_current_one()
    {
        await using var phone = await Phone.StartAsync();
        // The flag is set before start, so signing in leads straight to the new password page.
        phone.Store.FindUser(User).RequirePasswordUpdate = true;
        var output = await phone.RunAsync(Steps(Welcome, SignIn(), new[]
        {
            "show", "type \"New password\" Maple!Leaf88", "type \"Confirm new password\" Maple!Leaf88", "tap Submit", "answer Close", "show",
        }, SignIn(User, "Maple!Leaf88"), new[] { "show" }));
        // This slice runs from the first show up to the first typing of a new password, so it
        // covers only the forced page.
        var required = output[output.IndexOf("> show")..output.IndexOf("> type \"New password\"")];
        Assert.Contains("Please sign in again with your new password.", required);
        // The flyout menu must not be offered on the forced page.
        Assert.DoesNotContain("[Flyout]", required);
        Assert.DoesNotContain("Current password", output);
        // No current-password field and no unavailable-services warning may appear anywhere in
        // this flow.
        Assert.DoesNotContain("Some services are currently unavailable.", output);
        Assert.Contains("page: Home", Last(output));
        // The store must clear the flag once the new password is saved.
        Assert.False(phone.Store.FindUser(User).RequirePasswordUpdate);
    }

    [Fact]
    public async Task A_deleted_account_can_no_longer_sign_in_and_a_wrong_password_deletes_nothing()
    {
        await using var phone = await Phone.StartAsync();
        // The first Delete account opens the page, and its own Delete account with no password
        // must ask for one. A wrong password is refused in an alert closed with OK, and the right
        // one deletes the account.
        var output = await phone.RunAsync(Steps(Welcome, SignIn(), new[]
        {
            "tap Menu", "tap Profile", "tap \"Delete account\"", "tap \"Delete account\"", "show",
            "type Password wrong", "tap \"Delete account\"", "tap \"Yes, delete my account\"", "answer OK",
            $"type Password {Password}", "tap \"Delete account\"", "tap \"Yes, delete my account\"", "show",
        }, SignIn(), new[] { "show" }));
        Assert.Contains("Please enter your password.", output);
        Assert.Contains("The password is incorrect.", output);
        Assert.Contains("The email address or password is incorrect.", Last(output));
        // FindUser gives null once the record is removed.
        Assert.Null(phone.Store.FindUser(User));
    }
}
