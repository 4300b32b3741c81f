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
        Assert.Contains("[CarouselView] 2 items", output);
        Assert.Contains("Claim  4820117", output);
        Assert.Contains("Compensation rate $642.30", output);
        Assert.Contains("Confirm your address", output);
        Assert.Contains("| Notifications (2) |", output);
    }

    [Fact]
    public async Task Opening_the_notifications_views_them_opening_one_reads_it_and_removing_one_deletes_it()
    {
        await using var phone = await Phone.StartAsync();
        var user = phone.Store.FindUser("avery.lindqvist@example.com");
        var letter = user.Notifications.Single(n => n.NotificationTypeCode.ToString() == "NewLetter");
        var output = await phone.RunAsync(SignIn.Concat(new[]
        {
            "tap Menu", "tap \"Notifications (2)\"", "tap \"View letter\"", "back",
            "tap \"Respond\"", "back", "show",
        }).ToArray());
        Assert.Contains("page: Letters", output);
        Assert.Contains("page: Notifications", output[output.LastIndexOf("> show")..]);
        Assert.Contains("| Notifications | Sign out", output[output.LastIndexOf("> show")..]);
        Assert.All(user.Notifications, n => Assert.True(n.ViewedInd));
        Assert.True(letter.ReadInd);

        var removed = await phone.RunAsync(SignIn.Skip(4).Concat(new[] { "tap Menu", "tap MenuItem_Notifications", "tap Remove", "answer Remove", "show" }).ToArray());
        Assert.DoesNotContain("Confirm your address", removed[removed.LastIndexOf("> show")..]);
        Assert.Equal(new[] { "NewLetter", "PTNudge" }, user.Notifications.Select(n => n.NotificationTypeCode.ToString()).Order());
    }

    [Fact]
    public async Task A_user_with_no_claims_sees_no_claims_carousel()
    {
        await using var phone = await Phone.StartAsync();
        phone.Store.FindUser("avery.lindqvist@example.com").Claims.Clear();
        var output = await phone.RunAsync(SignIn.Append("show").ToArray());
        Assert.Contains("page: Home", output);
        Assert.DoesNotContain("[CarouselView]", output);
    }
}
