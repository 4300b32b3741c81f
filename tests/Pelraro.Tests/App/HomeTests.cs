/*
 * Checks the home dashboard and the notifications through scripted runs as the sample user. These
 * cover the claims carousel, required actions, the count of notifications not yet viewed, and a
 * server stopped mid-run. Some tests change the user's data in phone.Store before a run, and
 * several read it afterward to see what the app saved.
 */
using Pelraro.Tests.TestSupport;

namespace Pelraro.Tests.App;

/// <summary>The home dashboard and the notifications.</summary>
public class HomeTests
{
    static readonly string[] SignIn =
    {
        "tap NextButton", "tap NextButton", "tap NextButton", "tap SignInButton",
        "type UserNameEntry avery.lindqvist@example.com", "type PasswordEntry Spruce-Trail-42", "tap LoginButton",
    };

    [Fact]
    public async Task Home_lists_the_claims_the_required_actions_and_the_count_of_notifications_not_viewed()
    {
        await using var phone = await Phone.StartAsync();
        var output = await phone.RunAsync(SignIn.Append("show").ToArray());
        Assert.Contains("page: Home", output);
        Assert.Contains("[CarouselView ClaimsCarousel] 2 items", output);
        Assert.Contains("Claim 4820117", output);
        Assert.Contains("Date of accident: September 3, 2024", output);
        Assert.Contains("Confirm your address", output);
        // The menu shows the number of notifications not yet viewed in parentheses. Once all are
        // viewed the count is gone, as the notifications test checks.
        Assert.Contains("| Notifications (2) |", output);
        Assert.Contains("Letters\n  Latest letter: September 12, 2024", output);
    }

    [Fact]
    public async Task Tapping_a_claim_card_opens_that_claims_detail()
    {
        await using var phone = await Phone.StartAsync();
        var output = await phone.RunAsync(SignIn.Append("tap \"Claim 4795530\"").ToArray());
        Assert.Contains("page: Claim number: 4795530", output);
    }

    [Fact]
    public async Task Without_the_server_going_back_home_shows_the_no_connection_page_instead_of_an_error()
    {
        await using var phone = await Phone.StartAsync();
        // Phone.StopServer comes in the script after the claims list is open. Going back home must
        // then load without the server and show the no-connection page, with no alert anywhere in
        // the output.
        var output = await phone.RunAsync(SignIn.Concat(new[] { "tap \"All claims\"", Phone.StopServer, "back", "show", "tap CloseButton" }).ToArray());
        Assert.Contains("No internet connection. Please check your connection and try again.", output[output.LastIndexOf("> show")..]);
        Assert.DoesNotContain("[Alert]", output);
    }

    [Fact]
    public async Task A_required_action_opened_and_left_stays_on_home()
    {
        await using var phone = await Phone.StartAsync();
        var output = await phone.RunAsync(SignIn.Concat(new[] { "tap \"Confirm address\"", "back", "show" }).ToArray());
        // The address action opens the T5 request page, and going back returns home with the
        // action still listed.
        Assert.Contains("page: Request your T5", output);
        Assert.Contains("Confirm your address", output[output.LastIndexOf("> show")..]);
    }

    [Fact]
    public async Task The_missing_injury_action_sends_the_injury_given_for_its_claim()
    {
        await using var phone = await Phone.StartAsync();
        var output = await phone.RunAsync(SignIn.Concat(new[]
        {
            "tap \"Tell us more\"", "pick InjuryType Fracture", "pick BodyPart Wrist", "pick \"Side of body\" Left", "tap Add", "show",
        }).ToArray());
        Assert.Contains("page: Home", output[output.LastIndexOf("> show")..]);
        Assert.DoesNotContain("Missing injury information", output[output.LastIndexOf("> show")..]);
        var update = Assert.Single(phone.Store.FindUser("avery.lindqvist@example.com").InjuryUpdates);
        // The picked injury type, body part and side are joined with ", " into one description
        // saved against claim 4795530.
        Assert.Equal(("4795530", "Fracture, Wrist, Left"), (update.ClaimNumber, update.InjuryReportDescription));
    }

    [Fact]
    public async Task Opening_the_notifications_views_them_opening_one_reads_it_and_removing_one_deletes_it()
    {
        await using var phone = await Phone.StartAsync();
        var user = phone.Store.FindUser("avery.lindqvist@example.com");
        // This notification is taken before the run so its ReadInd can be checked after the letter
        // is opened from it.
        var letter = user.Notifications.Single(n => n.NotificationTypeCode.ToString() == "NewLetter");
        var output = await phone.RunAsync(SignIn.Concat(new[]
        {
            "tap Menu", "tap \"Notifications (2)\"", "tap \"View letter\"", "back",
            "tap \"Respond\"", "back", "show",
        }).ToArray());
        Assert.Contains("page: Letters", output);
        Assert.Contains("page: Notifications", output[output.LastIndexOf("> show")..]);
        Assert.Contains("| Notifications | Sign out", output[output.LastIndexOf("> show")..]);
        // Opening the list marks every notification viewed, which is why the menu label above lost
        // its count.
        Assert.All(user.Notifications, n => Assert.True(n.ViewedInd));
        Assert.True(letter.ReadInd);

        // In this second run, Skip(4) drops the onboarding taps, and the Remove tap is confirmed
        // by answering the alert.
        var removed = await phone.RunAsync(SignIn.Skip(4).Concat(new[] { "tap Menu", "tap MenuItem_Notifications", "tap Remove", "answer Remove", "show" }).ToArray());
        Assert.DoesNotContain("Confirm your address", removed[removed.LastIndexOf("> show")..]);
        // Order() sorts the remaining type codes so the check does not depend on list order.
        // Together with the check above, it shows that the address notification was the one
        // deleted.
        Assert.Equal(new[] { "NewLetter", "PTNudge", "UpdateInjury" }, user.Notifications.Select(n => n.NotificationTypeCode.ToString()).Order());
    }

    [Fact]
    public async Task A_user_with_no_claims_sees_no_claims_carousel()
    {
        await using var phone = await Phone.StartAsync();
        // With the claims cleared before the run, home shows no carousel at all rather than an
        // empty one.
        phone.Store.FindUser("avery.lindqvist@example.com").Claims.Clear();
        var output = await phone.RunAsync(SignIn.Append("show").ToArray());
        Assert.Contains("page: Home", output);
        Assert.DoesNotContain("[CarouselView", output);
    }
}
