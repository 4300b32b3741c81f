/*
 * Checks two display helpers on API models: whether a payment shows a separate to-date, and a
 * claim's display name, which is built under a fixed culture.
 */
using Pelraro.Jalmenia.SecureProxy.Api.Models;
using static Pelraro.Tests.TestSupport.MauiTestHost;

namespace Pelraro.Tests.SecureProxyApiModels;

public class PaymentAndClaimTests
{
    /// <summary>
    /// Days are compared, not times: 08:00 to 17:30 on one day gives false, while 23:59 to midnight
    /// of the next day gives true, though they are one minute apart.
    /// </summary>
    [Theory]
    [InlineData("2024-03-01T08:00", "2024-03-01T17:30", false)]
    [InlineData("2024-03-01T23:59", "2024-03-02T00:00", true)]
    public void Payment_shows_a_to_date_only_when_the_days_differ(string from, string to, bool differs)
        => Assert.Equal(differs, new Payment { FromDate = DateTime.Parse(from), ToDate = DateTime.Parse(to) }.IsFromDateToDateNotEqual);

    [Fact]
    public void Claim_display_name_is_number_three_spaces_and_long_date()
    {
        // en-CA fixes the long date as "March 05, 2021"; the 10:00 time does not appear.
        using var _ = UseCulture("en-CA");
        Assert.Equal("123   March 05, 2021", new Claim { ClaimNumber = "123", AccidentDate = new DateTime(2021, 3, 5, 10, 0, 0) }.DisplayName);
    }
}
