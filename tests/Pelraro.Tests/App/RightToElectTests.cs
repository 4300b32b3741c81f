/*
 * Tests the election flow on a simulated phone. A planted notification leads through the extract
 * to a signature, and the store is checked for the saved election and the removed notification.
 * Other tests sign a form from the forms page with an accident location, reach the address
 * mismatch page, and send an unverified user to the verify prompt.
 */
using Pelraro.Jalmenia.SecureProxy.Api.Models;
using Pelraro.Tests.TestSupport;
using Phone = Pelraro.Tests.TestSupport.Phone;

namespace Pelraro.Tests.App;

/// <summary>The right to elect: extract, address check, signature, and the unverified user's page.</summary>
public class RightToElectTests
{
    /// <summary>
    /// Used to sign in and as the key for store lookups.
    /// </summary>
    const string Avery = "avery.lindqvist@example.com";

    static string[] SignIn(string user, string password) => new[]
    {
        "tap NextButton", "tap NextButton", "tap NextButton", "tap SignInButton",
        $"type UserNameEntry {user}", $"type PasswordEntry {password}", "tap LoginButton",
    };

    /// <summary>
    /// Goes from the menu to notifications, opens the election and confirms the extract. The next
    /// page is the signature page or whichever page the address and verification checks choose.
    /// </summary>
    static readonly string[] OpenTheElection = { "tap Menu", "tap MenuItem_Notifications", "tap \"Review and sign\"", "tap Button_ExtractPage_Ok" };

    /// <summary>An election for Avery's second claim, reported as living outside Alberta.</summary>
    static void CallForAnElection(Phone phone)
    {
        // A new Guid keeps each planted notification distinct. The source data carries the claim
        // number and the outside-the-province flag as strings.
        phone.Store.FindUser(Avery).Notifications.Add(new Notification
        {
            NotificationId = Guid.NewGuid(),
            ActionCode = ActionCode.ReqAction,
            NotificationTypeCode = NotificationTypeCode.RightToElectC1040,
            SourceReferenceKeyDat = new() { ["ClaimNumber"] = "4795530", ["InjuryReportLiveOutsideOfAlberta"] = "true" },
        });
    }

    [Fact]
    public async Task A_user_reads_the_extract_signs_and_accepts_and_the_server_holds_the_election()
    {
        await using var phone = await Phone.StartAsync();
        CallForAnElection(phone);
        var user = phone.Store.FindUser(Avery);
        // The account's province is changed so the address check passes; without this change the
        // same notification leads to the mismatch page, as a later test shows.
        user.Profile.Address.ProvinceCode = new("BC", "British Columbia");

        // Accept is tapped once before drawing, which gives the sign-first error. Then a
        // three-point stroke is drawn and Accept is tapped again.
        var output = await phone.RunAsync(SignIn(Avery, "Spruce-Trail-42").Concat(OpenTheElection).Concat(new[]
        {
            "tap Button_SignaturePage_Accept", "show",
            "draw SignaturePadView_SignaturePage_Signature 10,60 80,20 160,70", "tap Button_SignaturePage_Accept", "show",
        }).ToArray());

        Assert.Contains("Please sign in the box before you accept.", output);
        var home = output[output.LastIndexOf("> show")..];
        Assert.Contains("page: Home", home);
        // Once the election is made, the home page no longer prompts for it.
        Assert.DoesNotContain("Make your election", home);
        var election = Assert.Single(user.RightToElections);
        Assert.Equal("4795530", election.ClaimNumber);
        // The signature is stored as PNG data, whose first four bytes are the standard PNG
        // signature.
        Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, election.SignatureChar.Take(4));
        // The notification that asked for the election is removed.
        Assert.DoesNotContain(user.Notifications, n => n.NotificationTypeCode == NotificationTypeCode.RightToElectC1040);
    }

    [Fact]
    public async Task A_form_from_the_forms_page_is_signed_and_the_server_holds_it_with_its_accident_location()
    {
        await using var phone = await Phone.StartAsync();

        // A form chosen from the forms page asks for an accident location, entered before the
        // extract and the signature.
        var output = await phone.RunAsync(SignIn(Avery, "Spruce-Trail-42").Concat(new[]
        {
            "tap Forms", "tap \"Form C169\"", "type \"Address line 1\" 2210 Lakeshore Road", "type City Kelowna",
            "type Province BC", "type Country CAN", "tap Button_AccidentLocationPage_Next", "tap Button_ExtractPage_Ok",
            "draw SignaturePadView_SignaturePage_Signature 10,60 80,20 160,70", "tap Button_SignaturePage_Accept", "show",
        }).ToArray());

        Assert.Contains("page: Home", output[output.LastIndexOf("> show")..]);
        var election = Assert.Single(phone.Store.FindUser(Avery).RightToElections);
        Assert.Equal(("C169", "2210 Lakeshore Road", "Kelowna", "BC", "CAN"),
            (election.Form, election.AccidentAddressLine1Txt, election.AccidentCityTxt, election.AccidentProvinceCd, election.AccidentCountryCd));
        // Nothing ties this form to a claim, so no claim number is stored.
        Assert.Null(election.ClaimNumber);
    }

    [Fact]
    public async Task An_account_address_that_does_not_match_the_claims_leads_to_the_mismatch_page()
    {
        await using var phone = await Phone.StartAsync();
        CallForAnElection(phone);

        var output = await phone.RunAsync(SignIn(Avery, "Spruce-Trail-42").Concat(OpenTheElection).Append("show").ToArray());

        var page = output[output.LastIndexOf("> show")..];
        Assert.Contains("Check your address", page);
        Assert.Contains("The address on your account doesn't match the address on your claim.", page);
        // The flow stops on the mismatch page, before the signature page.
        Assert.DoesNotContain("Your signature", page);
        Assert.Empty(phone.Store.FindUser(Avery).RightToElections);
    }

    [Fact]
    public async Task An_unverified_user_is_sent_to_the_unverified_page()
    {
        await using var phone = await Phone.StartAsync();
        var jordan = phone.Store.FindUser("jordan.okafor@example.com");
        jordan.RequireTacAcceptance = false;

        // The record's own UserName is used, so the sign-in matches the store entry.
        var output = await phone.RunAsync(SignIn(jordan.UserName, "Prairie-Sky-17").Concat(OpenTheElection).Append("show").ToArray());

        var page = output[output.LastIndexOf("> show")..];
        Assert.Contains("To make your election in the app, please verify your account first.", page);
        Assert.Contains("[Button Button_UnverifiedUserPage_Verify]", page);
        // No election is stored for the unverified user.
        Assert.Empty(jordan.RightToElections);
    }
}
