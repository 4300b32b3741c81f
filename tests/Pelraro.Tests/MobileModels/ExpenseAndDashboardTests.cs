/*
 * Checks how mobile models read the proxy API's data. An expense history entry gets a
 * payment-issued flag from its status text, a heading made from expense type and claim number, and
 * dates with the time of day dropped. The dashboard response looks up flags and extra info by
 * exact name.
 */
using Pelraro.Jalmenia.Mobile.Models.Dashboard;
using Pelraro.Jalmenia.Mobile.Models.ExpenseSubmission;
using Pelraro.Jalmenia.SecureProxy.Api.Models;
using Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects;

namespace Pelraro.Tests.MobileModels;

public class ExpenseAndDashboardTests
{
    /// <summary>
    /// "ISSUED" here and "Issued" in the DTO test below both count as issued, so the status match
    /// ignores case; a null status gives false rather than throwing.
    /// </summary>
    [Theory]
    [InlineData("ISSUED", true)]
    [InlineData("Pending", false)]
    [InlineData(null, false)]
    public void ExpenseHistory_payment_is_issued_only_for_status_issued(string status, bool issued)
        => Assert.Equal(issued, new ExpenseSubmissionHistory { PaymentStatus = status }.HasPaymentIssued);

    [Fact]
    public void ExpenseHistory_from_dto_keeps_dates_only_and_heads_with_type_and_claim()
    {
        // Both DTO dates carry a time of day (13:45 and 08:00) so the test can show that the
        // conversion drops it.
        var history = ExpenseSubmissionHistory.ExpenseSubmissionHistoryFromDto(new ExpenseHistory
        {
            ExpenseType = "Parking", ClaimNumber = "123", PaymentStatus = "Issued",
            ExpenseDate = new DateTime(2024, 5, 1, 13, 45, 0), SubmittedOn = new DateTime(2024, 5, 2, 8, 0, 0),
        });

        Assert.Equal((new DateTime(2024, 5, 1), new DateTime(2024, 5, 2)), (history.ExpenseDate, history.SubmittedOn));
        // The heading is the expense type, " - ", then the claim number: "Parking" and "123" give
        // "Parking - 123".
        Assert.Equal("Parking - 123", history.ExpenseHeading);
        Assert.True(history.HasPaymentIssued);
    }

    [Fact]
    public void Dashboard_flags_and_info_read_by_exact_name_with_absent_as_false_or_null()
    {
        var dashboard = new DashboardResponse
        {
            Flags = [new Flag("ShowT5", true), new Flag("ShowEft", false)],
            AdditionalInfo = [new AdditionalItem("Banner", "Closed Monday")],
        };

        // Names match case-sensitively: "ShowT5" reads true, but "showt5" reads false, like the
        // missing name. A flag stored as false reads the same as one that is absent.
        Assert.Equal((true, false, false, false), (dashboard.GetFlag("ShowT5"), dashboard.GetFlag("ShowEft"), dashboard.GetFlag("showt5"), dashboard.GetFlag("Missing")));
        Assert.Equal(("Closed Monday", null), (dashboard.GetInfo("Banner"), dashboard.GetInfo("banner")));
        // A response whose Flags and AdditionalInfo were never set still answers false and null
        // instead of failing.
        Assert.Equal((false, null), (new DashboardResponse().GetFlag("ShowT5"), new DashboardResponse().GetInfo("Banner")));
    }
}
