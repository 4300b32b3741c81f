/*
 * PartialPayDraft builds one filled-in wizard state. Each test changes a few answers, converts the
 * state with ToInjuryReportDto, checks the DTO and often converts it back with
 * FromInjuryReportDto. Together the tests pin down four things: how ResumeAt carries the draft
 * version and page type, how a chosen claim replaces the typed accident date and supervisor
 * contact, and which answers are dropped when the question that leads to them was not answered
 * yes. Tests that parse or format currency fix the culture with UseCulture, which puts the
 * previous culture back on dispose.
 */
using Pelraro.Jalmenia.Mobile.Models.InjuryReport;
using Pelraro.Jalmenia.SecureProxy.Api.Models;
using Dto = Pelraro.Jalmenia.Common.Models.InjuryReport;
using static Pelraro.Tests.TestSupport.MauiTestHost;

namespace Pelraro.Tests.MobileModels;

/// <summary>The injury report wizard state as it is saved to and resumed from a draft DTO.</summary>
public class InjuryReportDataTests
{
    /// <summary>
    /// An empty type used only as CurrentViewModel, so the resume marker holds a known full type
    /// name.
    /// </summary>
    class ResumePage { }

    /// <summary>
    /// The draft has no claim and describes missing work, returning on modified duties and not
    /// getting full pay. Pay is typed as a user would type it, with a currency sign and a thousands
    /// separator. AccidentDate carries a 09:15 time that AccidentTime is expected to override.
    /// </summary>
    static InjuryReportData PartialPayDraft() => new()
    {
        CurrentViewModel = typeof(ResumePage),
        AccidentDate = new DateTime(2024, 3, 5, 9, 15, 0),
        AccidentTime = new TimeSpan(14, 30, 0),
        Employer = new() { BusinessName = "Acme", BusinessLocation = "Edmonton", SupervisorsName = "Pat", SupervisorsPhone = "7805551234", SupervisorsEmail = "pat@acme.test" },
        InjuryDetail = { Injuries = { new() { InjuryType = "SPR", InjuredBodyPart = "KNEE", InjuredBodySide = "L" } } },
        ReturnToWork =
        {
            MissedWorkDueToInjury = true, ReturnedToWork = true, CurrentWorkDuties = "MODIFIED",
            DateFirstMissedWork = new DateTime(2024, 3, 6), DateReturnedToWork = new DateTime(2024, 4, 1),
        },
        EarningsEmployment =
        {
            AreYouReceivingFullPay = false,
            PayRateBeforeAccident = "$1,234.50", HoursPerWeekBeforeAccident = "37.5",
            PayRateAfterAccident = "$800", HoursPerWeekAfterAccident = "20",
            OtherEmployers = { new() { BusinessName = "Side Gig", SupervisorsPhone = "5550100" } },
        },
    };

    [Fact]
    public void Draft_without_claim_keeps_date_time_currency_and_employers_through_the_dto()
    {
        // Under en-CA, "$1,234.50" parses to a decimal and 800 formats back as "$800.00".
        using var _ = UseCulture("en-CA");

        var dto = PartialPayDraft().ToInjuryReportDto();

        // ResumeAt is the draft version, a colon, then the page type's full name;
        // FromInjuryReportDto reads the number back as DraftDataVersion.
        Assert.Equal($"3:{typeof(ResumePage).FullName}", dto.InjuryReportMaster.ResumeAt);
        Assert.Null(dto.InjuryReportMaster.ClaimNumber);
        // The date comes from AccidentDate and the time of day from AccidentTime: 5 March at 09:15
        // with 14:30 becomes 5 March at 14:30.
        Assert.Equal(new DateTime(2024, 3, 5, 14, 30, 0), dto.InjuryReportMaster.AccidentDate);
        // Currency and hour strings become decimals: "$1,234.50" becomes 1234.50, "37.5" becomes
        // 37.5, and "$800" becomes 800.
        Assert.Equal((1234.50m, 37.5m, 800m, 20m), (
            dto.InjuryReportEmploymentDetails.RateOfPayBeforeAccident, dto.InjuryReportEmploymentDetails.HoursPerWeekBeforeAccident,
            dto.InjuryReportEmploymentDetails.RateOfPayAfterAccident, dto.InjuryReportEmploymentDetails.HoursPerWeekAfterAccident));
        // The main employer comes first, followed by the other employers in order.
        Assert.Equal(["Acme", "Side Gig"], dto.InjuryReportEmployerInfo.Select(e => e.EmployerName));
        Assert.Equal(("7805551234", "pat@acme.test"), (dto.InjuryReportEmployerInfo[0].EmployerContactPhoneNumber, dto.InjuryReportEmployerInfo[0].EmployerContactEmailAddress));

        var back = InjuryReportData.FromInjuryReportDto(dto);

        Assert.Equal(InjuryReportData.CurrentDataVersion, back.DraftDataVersion);
        Assert.Null(back.InjuryReportClaim);
        // The combined value is split again into the date at midnight and the 14:30 time.
        Assert.Equal((new DateTime(2024, 3, 5), new TimeSpan(14, 30, 0)), (back.AccidentDate, back.AccidentTime));
        // Restored rates are reformatted as currency, so the typed "$800" comes back as "$800.00";
        // hours keep their plain form.
        Assert.Equal(("$1,234.50", "37.5", "$800.00", "20"), (
            back.EarningsEmployment.PayRateBeforeAccident, back.EarningsEmployment.HoursPerWeekBeforeAccident,
            back.EarningsEmployment.PayRateAfterAccident, back.EarningsEmployment.HoursPerWeekAfterAccident));
        Assert.False(back.EarningsEmployment.AreYouReceivingFullPay);
        Assert.Equal((new DateTime(2024, 3, 6), new DateTime(2024, 4, 1)), (back.ReturnToWork.DateFirstMissedWork, back.ReturnToWork.DateReturnedToWork));
        Assert.Equal(("Acme", "Edmonton", "Pat", "7805551234", "pat@acme.test"), (
            back.Employer.BusinessName, back.Employer.BusinessLocation, back.Employer.SupervisorsName, back.Employer.SupervisorsPhone, back.Employer.SupervisorsEmail));
        Assert.Equal(("Side Gig", "5550100"), (back.EarningsEmployment.OtherEmployers.Single().BusinessName, back.EarningsEmployment.OtherEmployers.Single().SupervisorsPhone));
        Assert.Equal(("SPR", "KNEE", "L"), (back.InjuryDetail.Injuries.Single().InjuryType, back.InjuryDetail.Injuries.Single().InjuredBodyPart, back.InjuryDetail.Injuries.Single().InjuredBodySide));
    }

    [Fact]
    public void Draft_with_claim_sends_the_claim_date_and_restores_the_claim_not_the_typed_date()
    {
        var data = PartialPayDraft();
        // With no current page, no resume marker is written.
        data.CurrentViewModel = null;
        data.InjuryReportClaim = new Claim { ClaimNumber = "C123", AccidentDate = new DateTime(2024, 1, 2) };

        var dto = data.ToInjuryReportDto();

        Assert.Null(dto.InjuryReportMaster.ResumeAt);
        // The claim's accident date, 2 January, is sent instead of the typed 5 March at 14:30.
        Assert.Equal(("C123", new DateTime(2024, 1, 2)), (dto.InjuryReportMaster.ClaimNumber, dto.InjuryReportMaster.AccidentDate));
        var main = dto.InjuryReportEmployerInfo[0];
        // When a claim is chosen, the main employer's supervisor phone and email are left out,
        // while the business and supervisor names still go out.
        Assert.Equal(("Acme", "Pat", null, null), (main.EmployerName, main.EmployerContactName, main.EmployerContactPhoneNumber, main.EmployerContactEmailAddress));

        var back = InjuryReportData.FromInjuryReportDto(dto);

        Assert.Equal(("C123", new DateTime(2024, 1, 2)), (back.InjuryReportClaim.ClaimNumber, back.InjuryReportClaim.AccidentDate));
        // On restore only the claim holds the date; the typed date and time stay null.
        Assert.Equal(((DateTime?)null, (TimeSpan?)null), (back.AccidentDate, back.AccidentTime));
        // Without a resume marker the version falls to 0.
        Assert.Equal(0, back.DraftDataVersion);
    }

    /// <summary>
    /// Only "number:type" with one colon yields a version. A bare type name, "3:a:b" and null all
    /// give 0. In every row, including the one that yields 2, CurrentViewModel comes back null.
    /// </summary>
    [Theory]
    [InlineData("2:Pelraro.Jalmenia.Mobile.ViewModels.SomePage", 2)]
    [InlineData("Pelraro.Jalmenia.Mobile.ViewModels.SomePage", 0)]
    [InlineData("3:a:b", 0)]
    [InlineData(null, 0)]
    public void ResumeAt_gives_the_draft_version_only_for_version_colon_type(string resumeAt, int version)
    {
        // A blank state still produces a full DTO, so ResumeAt is the only thing that varies.
        var dto = new InjuryReportData().ToInjuryReportDto();
        dto.InjuryReportMaster.ResumeAt = resumeAt;

        var back = InjuryReportData.FromInjuryReportDto(dto);

        Assert.Equal(version, back.DraftDataVersion);
        Assert.Null(back.CurrentViewModel);
    }

    /// <summary>Which pay answers go out depends on missed work, return to work and full pay.</summary>
    [Theory]
    //          missed  returned fullPay  partial  before after  duties      expected
    [InlineData(true,   true,    false,   true,    true,  true,  "MODIFIED", null)]
    [InlineData(true,   true,    true,    false,   true,  false, "MODIFIED", null)]
    [InlineData(true,   false,   false,   null,    true,  false, null,       "WEEKS")]
    [InlineData(false,  null,    false,   true,    true,  true,  "MODIFIED", null)]
    [InlineData(false,  null,    true,    false,   false, false, "MODIFIED", null)]
    [InlineData(null,   null,    null,    null,    false, false, "MODIFIED", null)]
    public void Pay_and_return_to_work_answers_are_sent_only_for_their_branch(
        bool? missed, bool? returned, bool? fullPay, bool? partial, bool before, bool after, string duties, string expected)
    {
        using var _ = UseCulture("en-CA");
        var data = PartialPayDraft();
        data.ReturnToWork.MissedWorkDueToInjury = missed;
        data.ReturnToWork.ReturnedToWork = returned;
        // "WEEKS" is set in every row, but only the row that missed work and did not return sends
        // it.
        data.ReturnToWork.WhenExpectGoBackToWork = "WEEKS";
        data.EarningsEmployment.AreYouReceivingFullPay = fullPay;

        var dto = data.ToInjuryReportDto();

        // Partial pay is the opposite of full pay, except that missing work without returning
        // sends no answer (row three) and an unanswered full-pay question sends none either.
        Assert.Equal(partial, dto.InjuryReportReturnToWork.IsOnPartialPay);
        // Full pay without missing work sends neither rate (row five), while full pay after
        // missing and returning still sends the rate before the accident (row two).
        Assert.Equal(before ? 1234.50m : null, dto.InjuryReportEmploymentDetails.RateOfPayBeforeAccident);
        Assert.Equal(after ? 800m : null, dto.InjuryReportEmploymentDetails.RateOfPayAfterAccident);
        // Duties go out in every row except the one that missed work and did not return.
        Assert.Equal(duties, dto.InjuryReportReturnToWork.CurrentWorkDutiesCode);
        Assert.Equal(expected, dto.InjuryReportReturnToWork.ExpectedReturnCode);
        // On restore, full pay is read back as the opposite of IsOnPartialPay, so row three, which
        // typed false, comes back null.
        Assert.Equal(partial == null ? null : !partial, InjuryReportData.FromInjuryReportDto(dto).EarningsEmployment.AreYouReceivingFullPay);
    }

    /// <summary>
    /// Only the first row sends both answers. The second shows coverage dropped when the user is
    /// not self-employed, and the third shows it dropped when no work was missed. Treatment detail
    /// goes out only after a yes; false and null both drop it.
    /// </summary>
    [Theory]
    [InlineData(true, true, true, true, true)]
    [InlineData(true, false, false, false, false)]
    [InlineData(false, true, null, false, false)]
    public void Follow_up_answers_are_sent_only_after_a_yes(bool missed, bool selfEmployed, bool? treatment, bool coverageSent, bool detailsSent)
    {
        var data = PartialPayDraft();
        data.ReturnToWork.MissedWorkDueToInjury = missed;
        data.PersonalCoverage.AreYouSelfEmployed = selfEmployed;
        // Both follow-up answers are filled in for every row, so only the question before each one
        // decides whether it is sent.
        data.PersonalCoverage.DoYouHavePersonalCoverage = true;
        data.AreYouReceivingTreatment = treatment;
        data.TreatmentDetail = "Physio twice a week";

        var dto = data.ToInjuryReportDto();

        Assert.Equal(coverageSent ? true : null, dto.InjuryReportEmploymentDetails.HasPersonalCoverage);
        Assert.Equal(detailsSent ? "Physio twice a week" : null, dto.InjuryReportInjuryDetail.TreatmentDetails);
    }

    /// <summary>
    /// Part and side are joined by ", "; a blank side leaves just the part, and null for both gives
    /// null.
    /// </summary>
    [Theory]
    [InlineData("Knee", "Left", "Knee, Left")]
    [InlineData("Knee", " ", "Knee")]
    [InlineData(null, null, null)]
    public void InjuryDetailString_is_part_then_side(string part, string side, string expected)
        => Assert.Equal(expected, new InjuryReportInjuryDetailInfo { InjuredBodyPart = part, InjuredBodySide = side }.InjuryDetailString);
}
