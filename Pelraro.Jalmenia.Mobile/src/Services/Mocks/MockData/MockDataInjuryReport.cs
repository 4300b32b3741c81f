/*
 * Seeds a shared in-memory mock store with sample injury reports tied to test user names.
 * InititalizeData builds two InjuryReportInfo records. Each record parses a fixed JSON snapshot
 * into InjuryReportData, and the list is stored through the private setter under the
 * "InjuryReports" key of MockDatabase.MockDb. The public InjuryReports getter reads that same
 * entry back, so InititalizeData has to run before anything reads the list.
 */
using System.Collections.Generic;
using Pelraro.Jalmenia.Mobile.Models.InjuryReport;

namespace Pelraro.Jalmenia.Mobile.Services.Mocks.MockData
{
    public static class MockDataInjuryReport
    {
        /// <summary>
        /// There is no backing field here. Both accessors go through the "InjuryReports" key of
        /// MockDatabase.MockDb, which other code can also read or change.
        /// </summary>
        public static List<InjuryReportInfo> InjuryReports
        {
            // The as cast gives null instead of throwing if the entry under the key holds
            // something other than a List<InjuryReportInfo>.
            get { return MockDatabase.MockDb["InjuryReports"] as List<InjuryReportInfo>; }
            // This uses Add rather than the indexer, so every assignment tries to insert the key
            // again. A second call to InititalizeData on the same store repeats that insert
            // instead of replacing the stored list.
            private set { MockDatabase.MockDb.Add("InjuryReports", value); }
        }

        /// <summary>
        /// Builds the whole sample list first and then publishes it with a single assignment
        /// through the setter. The getter depends on this having run.
        /// </summary>
        public static void InititalizeData()
        {
            InjuryReports = new List<InjuryReportInfo>
            {
                new InjuryReportInfo
                {
                    // The first record is a draft with only the accident, employer and injury
                    // sections filled, and most later answers are null. The second record adds an
                    // attached claim, a saved current view model name and a draft data version,
                    // with more sections answered.
                    UserName = "uitest_devmock_003@testmail.example",
                    InjuryReport = Newtonsoft.Json.JsonConvert.DeserializeObject<InjuryReportData>("{\"IsDraft\":true,\"InjuryReportClaim\":null,\"AccidentDate\":\"2020-08-06T00:00:00\",\"AccidentTime\":\"05:00:00\",\"IsAccidentHappenOutsideAlberta\":false,\"IsLivingOutsideAlberta\":false,\"IsMotorVehicleAccident\":true,\"AreYouReceivingTreatment\":null,\"SummaryComments\":null,\"Employer\":{\"BusinessName\":\"test company 1\",\"BusinessLocation\":null,\"SupervisorsName\":\"test manager 1\",\"SupervisorsEmail\":\"supervisor.one@mail.example\",\"SupervisorsPhone\":\"555-555-0100\"},\"InjuryDetail\":{\"Injuries\":[{\"InjuryType\":\"Bruise/contusion\",\"InjuredBodySide\":null,\"InjuredBodyPart\":\"Neck\",\"InjuryDetailString\":\"Neck\"}],\"InjuryDetailInformation\":\"test message 1\",\"HasMentalHealthConcern\":null},\"ReturnToWork\":{\"MissedWorkDueToInjury\":null,\"ReturnedToWork\":null,\"DateReturnedToWork\":null,\"DateFirstMissedWork\":null,\"CurrentWorkDuties\":null,\"WhenExpectGoBackToWork\":null},\"EarningsEmployment\":{\"AreYouReceivingFullPay\":null,\"PayPeriodBeforeAccident\":null,\"PayPeriodAfterAccident\":null,\"PayRateBeforeAccident\":null,\"PayRateAfterAccident\":null,\"HoursPerWeekBeforeAccident\":null,\"HoursPerWeekAfterAccident\":null,\"SocialInsuranceNumber\":null,\"Occupation\":null,\"OtherEmployers\":[]},\"PersonalCoverage\":{\"AreYouSelfEmployed\":null,\"DoYouHavePersonalCoverage\":null},\"TreatmentDetail\":null}")
                },
                new InjuryReportInfo
                {
                    UserName = "uitest_devmock_015@testmail.example",
                    InjuryReport = Newtonsoft.Json.JsonConvert.DeserializeObject<InjuryReportData>("{\"AddressOutsideAlberta\":false,\"IsDraft\":true,\"CurrentViewModel\":\"Pelraro.Jalmenia.Mobile.ViewModels.InjuryReport.InjuryReportCurrentWorkDutiesViewModel, Pelraro.Jalmenia.Mobile, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null\",\"DraftDataVersion\":1,\"InjuryReportClaim\":{\"ClaimNumber\":\"401 2415\",\"Decision\":\"Accepted\",\"AccidentDate\":\"2013-11-07T00:00:00\",\"PelraroContactName\":\"Contact Center\",\"PelraroContactPhone\":\"555-555-0100\",\"Claimant\":null,\"Employer\":\"Sample Management INC.\",\"EmployerPhone\":\"555-555-0101\",\"DisplayName\":\"401 2415   November 07, 2013\",\"ActiveTreatmentPlanCount\":0,\"IsPrimaryClaim\":false},\"AccidentDate\":null,\"AccidentTime\":null,\"IsAccidentHappenOutsideAlberta\":true,\"IsLivingOutsideAlberta\":true,\"IsMotorVehicleAccident\":true,\"AreYouReceivingTreatment\":true,\"SummaryComments\":null,\"Employer\":{\"BusinessName\":\"test business name\",\"BusinessLocation\":\"test business location\",\"SupervisorsName\":\"test supervisor name\",\"SupervisorsEmail\":null,\"SupervisorsPhone\":null},\"InjuryDetail\":{\"Injuries\":[{\"InjuryType\":\"Bio Hazard\",\"InjuredBodySide\":null,\"InjuredBodyPart\":\"Brain\",\"InjuryDetailString\":\"Brain\"}],\"InjuryDetailInformation\":\"test accident result\",\"HasMentalHealthConcern\":true},\"ReturnToWork\":{\"MissedWorkDueToInjury\":true,\"ReturnedToWork\":true,\"DateReturnedToWork\":\"2021-10-13T00:00:00\",\"DateFirstMissedWork\":\"2021-06-02T00:00:00\",\"CurrentWorkDuties\":null,\"WhenExpectGoBackToWork\":null},\"EarningsEmployment\":{\"AreYouReceivingFullPay\":null,\"PayPeriodBeforeAccident\":null,\"PayPeriodAfterAccident\":null,\"PayRateBeforeAccident\":null,\"PayRateAfterAccident\":null,\"HoursPerWeekBeforeAccident\":null,\"HoursPerWeekAfterAccident\":null,\"SocialInsuranceNumber\":null,\"Occupation\":\"test occupation\",\"OtherEmployers\":[]},\"PersonalCoverage\":{\"AreYouSelfEmployed\":true,\"DoYouHavePersonalCoverage\":true},\"TreatmentDetail\":\"test treatment\"}")
                }
            };
        }
    }

    /// <summary>
    /// Pairs a user name with the report data deserialized for it. The mock list holds one of these
    /// per sample report.
    /// </summary>
    public class InjuryReportInfo
    {
        public string UserName { get; set; }
        public InjuryReportData InjuryReport { get; set; }
    }
}
