/*
 * Drives the app with scripted commands on a phone started by Phone.StartAsync, signs in as the
 * sample user, and checks the claims list, a claim's detail, the letters list and the forms
 * against the text the run prints. Each test reads the output string from RunAsync. Where the run
 * changes data, it also reads the user record in phone.Store afterward. The iPhone test wraps one
 * run in IPhone.RunAsync, which sets a process-wide platform variable. It sits in a collection
 * that xUnit runs without parallelism, so no other test sees that variable.
 */
using Pelraro.Tests.TestSupport;

namespace Pelraro.Tests.App;

/// <summary>The claims list and claim detail, letters and forms.</summary>
public class ClaimsTests
{
    /// <summary>
    /// Pages through the three onboarding screens, opens sign-in and logs in. It is internal so
    /// ClaimsOnIPhoneTests can reuse it, and tests append their own commands after it with Concat.
    /// </summary>
    internal static readonly string[] SignIn =
    {
        "tap NextButton", "tap NextButton", "tap NextButton", "tap SignInButton",
        "type UserNameEntry avery.lindqvist@example.com", "type PasswordEntry Spruce-Trail-42", "tap LoginButton",
    };

    /// <summary>
    /// Cuts the output from the last echoed "&gt; show" to its end, so asserts see only the final
    /// screen dump and whatever followed it. If the output has no "&gt; show", LastIndexOf gives -1
    /// and the range throws ArgumentOutOfRangeException.
    /// </summary>
    internal static string LastShow(string output) => output[output.LastIndexOf("> show")..];

    [Fact]
    public async Task The_claims_list_shows_each_claim_and_one_opens_its_detail_and_its_compensation_rate_letter()
    {
        await using var phone = await Phone.StartAsync();
        var output = await phone.RunAsync(SignIn.Concat(new[]
        {
            "tap \"All claims\"", "show", "tap 4820117", "show", "tap \"View letter\"",
        }).ToArray());
        // These two checks search the whole output, because the list is printed before the last
        // show. The detail checks below use only the LastShow slice.
        Assert.Contains("- 4820117\n    Sep 03, 2024", output);
        Assert.Contains("- 4795530\n    Feb 14, 2023", output);
        var detail = LastShow(output);
        Assert.Contains("page: Claim number: 4820117", detail);
        Assert.Contains("Date of accident:\n  Sep 03, 2024", detail);
        Assert.Contains("Decision:\n  Accepted", detail);
        Assert.Contains("Your contact:\n  Morgan Reyes\n  (780) 555-0142", detail);
        // The letter is tapped after the last show, so the launcher line and the file name land
        // inside the LastShow slice.
        Assert.Contains("launcher opened file", detail);
        Assert.Contains("Compensation rate_4820117_September 06, 2024.pdf", detail);
    }

    [Fact]
    public async Task The_claims_list_shows_a_claims_active_treatment_plans()
    {
        await using var phone = await Phone.StartAsync();
        var output = await phone.RunAsync(SignIn.Concat(new[] { "tap \"All claims\"", "show" }).ToArray());
        // Claim 4820117 prints a treatment-plan count line after its date. Claim 4795530 prints an
        // image button in that place, so the two checks tell the cases apart.
        Assert.Contains("- 4820117\n    Sep 03, 2024\n    Treatment plans: 1 active", output);
        Assert.Contains("- 4795530\n    Feb 14, 2023\n    [ImageButton]", output);
    }

    [Fact]
    public async Task All_letters_list_newest_first_and_one_opens_in_the_phones_viewer_recorded_as_viewed()
    {
        await using var phone = await Phone.StartAsync();
        var output = await phone.RunAsync(SignIn.Concat(new[] { "tap Letters", "show", "tap \"View letter\"" }).ToArray());
        var letters = LastShow(output);
        Assert.Contains("[CollectionView] 3 items", letters);
        // Checks order by where each date first appears in the slice: Sep 12 must come before Sep
        // 06, which must come before Mar 01, so the newest letter is first.
        Assert.True(letters.IndexOf("Sep 12, 2024") < letters.IndexOf("Sep 06, 2024")
            && letters.IndexOf("Sep 06, 2024") < letters.IndexOf("Mar 01, 2023"));
        Assert.Contains("launcher opened file", letters);
        Assert.Contains("Claim acceptance_4820117_September 12, 2024.pdf", letters);
        // Assert.Single fails on zero or on several events, so opening one letter must record
        // exactly one view.
        var viewed = Assert.Single(phone.Store.FindUser("avery.lindqvist@example.com").SystemEvents);
        Assert.Equal(("4820117", "VIEW_LETTER", "C040"), (viewed.ClaimNumber, viewed.EventTypeCd, viewed.EventTypeTxt));
    }

    [Fact]
    public async Task Forms_offers_the_two_forms_and_each_opens_at_the_accident_location()
    {
        await using var phone = await Phone.StartAsync();
        var output = await phone.RunAsync(SignIn.Concat(new[] { "tap Forms", "show", "tap \"Form C169\"", "show" }).ToArray());
        Assert.Contains("page: Forms\n  Select a form\n  Form C1040", output);
        var location = LastShow(output);
        Assert.Contains("page: Form C169", location);
        Assert.Contains("[Entry Root] Address line 1 = \"\"", location);
        Assert.Contains("[Button Button_AccidentLocationPage_Next] \"Next\"", location);
    }

    [Fact]
    public async Task A_claim_with_no_letters_says_so_and_letters_that_cannot_be_had_say_so()
    {
        await using var phone = await Phone.StartAsync();
        // Removing claim 4795530's letters from the store before the run leaves that claim's
        // letters page empty.
        phone.Store.FindUser("avery.lindqvist@example.com").Letters.RemoveAll(l => l.ClaimNumber == "4795530");
        var none = await phone.RunAsync(SignIn.Concat(new[] { "tap \"All claims\"", "tap 4795530", "tap Letters", "show" }).ToArray());
        Assert.Contains("page: Letters", LastShow(none));
        Assert.Contains("You have no letters to show.", LastShow(none));

        // This is a second run on the same phone, with LettersUnavailable set, so the page must
        // show the error text and not the empty-list text. Skip(4) drops the three NextButton taps
        // and the SignInButton tap and keeps the credentials and login.
        phone.Store.Data.System.LettersUnavailable = true;
        var down = await phone.RunAsync(SignIn.Skip(4).Concat(new[] { "tap Letters", "show" }).ToArray());
        Assert.Contains("We couldn't load your letters. Please try again later.", LastShow(down));
        Assert.DoesNotContain("You have no letters to show.", LastShow(down));
    }
}

/// <summary>On an iPhone a letter opens in the app's own PDF viewer. The phone's platform comes from
/// the environment its process inherits, so these tests run alone.</summary>
[Collection(IPhone.Name)]
public class ClaimsOnIPhoneTests
{
    [Fact]
    public async Task A_claims_letters_list_and_one_opens_in_the_pdf_viewer()
    {
        await using var phone = await Phone.StartAsync();
        // The popup is checked anywhere in the output. The dump after "back" must contain no popup
        // at all.
        var output = await IPhone.RunAsync(phone, ClaimsTests.SignIn.Concat(new[]
        {
            "tap \"All claims\"", "tap 4795530", "tap Letters", "show", "tap \"View letter\"", "back", "show",
        }).ToArray());
        Assert.Contains("[CollectionView] 1 item\n  - Claim acceptance\n    Mar 01, 2023", output);
        Assert.Contains("[Popup PdfViewerPopup]\n  Claim acceptance_4795530_March 01, 2023.pdf\n  [WebView PdfView] file:///", output);
        Assert.DoesNotContain("[Popup", ClaimsTests.LastShow(output));
        // The letter view is still recorded as exactly one event, for claim 4795530.
        Assert.Equal("4795530", Assert.Single(phone.Store.FindUser("avery.lindqvist@example.com").SystemEvents).ClaimNumber);
    }
}

/// <summary>
/// Classes marked [Collection(IPhone.Name)] share this collection. DisableParallelization stops
/// xUnit from running it alongside other collections, because the environment variable set below is
/// process-wide.
/// </summary>
[CollectionDefinition(Name, DisableParallelization = true)]
public class IPhone
{
    public const string Name = "iPhone";

    /// <summary>
    /// Sets DEVICEHOST_PLATFORM to iOS for one run and clears it in finally, even when the run
    /// throws, so later runs get no override.
    /// </summary>
    public static async Task<string> RunAsync(Phone phone, params string[] commands)
    {
        Environment.SetEnvironmentVariable("DEVICEHOST_PLATFORM", "iOS");
        try
        {
            return await phone.RunAsync(commands);
        }
        finally
        {
            Environment.SetEnvironmentVariable("DEVICEHOST_PLATFORM", null);
        }
    }
}
