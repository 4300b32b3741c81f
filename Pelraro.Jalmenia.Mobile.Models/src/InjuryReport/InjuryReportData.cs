/*
 * Holds the answers of the injury report wizard in the mobile shape and converts them to and from
 * the shared InjuryReport DTO, so a report can be saved as a draft, restored and sent.
 * ToInjuryReportDto spreads the answers over the DTO's master, employer list, specific injuries,
 * employment details and return-to-work parts, writing conditional answers only when the answers
 * that lead to them allow it; FromInjuryReportDto reads them back. Both methods rely on two
 * layouts: ResumeAt holds "version:view model type" for resuming the wizard, and the employer list
 * keeps the main employer at index 0 with other employers after it. Whether a claim exists decides
 * how the accident date and the main employer are mapped in both directions.
 */
using Pelraro.Jalmenia.Common.Models.InjuryReport;
using Pelraro.Jalmenia.SecureProxy.Api.Models;
using Pelraro.Common.Mobile.Helpers;
using System.Globalization;
using System.Threading;

namespace Pelraro.Jalmenia.Mobile.Models.InjuryReport
{
    public class InjuryReportData
    {
        /// <summary>
        /// Written as the prefix of ResumeAt; on restore the saved prefix goes into
        /// DraftDataVersion, so the two can be compared.
        /// </summary>
        public const int CurrentDataVersion = 3;
        public bool IsDraft { get; set; }
        /// <summary>
        /// Only its FullName is saved; when it is null no ResumeAt is written at all.
        /// </summary>
        public Type CurrentViewModel { get; set; }
        /// <summary>
        /// Set only by FromInjuryReportDto from the ResumeAt prefix; stays 0 when ResumeAt is
        /// missing or does not split into exactly two parts.
        /// </summary>
        public int DraftDataVersion { get; set; }
        /// <summary>
        /// Null means no claim exists yet; both conversions branch on this to choose where the
        /// accident date and employer details come from.
        /// </summary>
        public Pelraro.Jalmenia.SecureProxy.Api.Models.Claim InjuryReportClaim { get; set; }
        public DateTime? AccidentDate { get; set; }
        /// <summary>
        /// Kept apart from AccidentDate; ToInjuryReportDto adds it to the date, and restore splits
        /// the stored DateTime back into both.
        /// </summary>
        public TimeSpan? AccidentTime { get; set; }
        public bool? IsAccidentHappenOutsideAlberta { get; set; }
        public bool? AddressOutsideAlberta;
        public bool? IsLivingOutsideAlberta { get; set; }
        public bool? IsMotorVehicleAccident { get; set; }
        public bool? AreYouReceivingTreatment { get; set; }
        public string SummaryComments { get; set; }
        /// <summary>
        /// Unlike the parts below it starts null; the conversions check it and write or read it at
        /// index 0 of the DTO employer list.
        /// </summary>
        public InjuryReportEmployerInfo Employer { get; set; }
        public string TreatmentDetail { get; set; }
        public bool DutyToCooperateAccepted { get; set; }
        /// <summary>
        /// These start as empty objects so the conversions can read their members without null
        /// checks.
        /// </summary>
        public InjuryReportInjuryDetail InjuryDetail { get; set; } = new();
        public InjuryReportReturnToWorkData ReturnToWork { get; set; } = new();
        public InjuryReportEarningsEmploymentData EarningsEmployment { get; set; } = new();
        public InjuryReportPersonalCoverageData PersonalCoverage { get; set; } = new();

        public InjuryReportData()
        {
        }

        /// <summary>
        /// Builds the DTO with every part created and both lists empty, then fills it from the
        /// answers; members that no branch reaches keep whatever the DTO constructors gave them.
        /// </summary>
        public Pelraro.Jalmenia.Common.Models.InjuryReport.InjuryReport ToInjuryReportDto()
        {
            var dataModel = new Pelraro.Jalmenia.Common.Models.InjuryReport.InjuryReport()
            {
                InjuryReportMaster = new InjuryReportMaster(),
                InjuryReportEmployerInfo = [],
                InjuryReportInjuryDetail = new Pelraro.Jalmenia.Common.Models.InjuryReport.InjuryReportInjuryDetail(),
                InjuryReportSpecificInjuries = [],
                InjuryReportEmploymentDetails = new InjuryReportEmploymentDetails(),
                InjuryReportReturnToWork = new InjuryReportReturnToWork()
            };

            if (CurrentViewModel != null)
            {
                // Example: with version 3 and a view model whose FullName is Ns.StepPage, ResumeAt
                // becomes "3:Ns.StepPage".
                dataModel.InjuryReportMaster.ResumeAt = $"{CurrentDataVersion}:{CurrentViewModel.FullName}";
            }

            // Without a claim the wizard's own date, time and full employer contact are sent; with
            // one, the claim supplies the number and date instead.
            if (InjuryReportClaim == null)
            {
                // claim isnt created yet, the reported stuff is added to the injuryreportdetail

                // there could be an accident date but no time, acutal formatting matters
                if (AccidentDate is not null)
                {
                    dataModel.InjuryReportMaster.AccidentDate = AccidentDate.Value.Date;
                    // Example: a date with a time of 14:30 is sent as 14:30 on that day; without a
                    // time the date is sent at midnight.
                    if (AccidentTime is not null)
                        dataModel.InjuryReportMaster.AccidentDate = AccidentDate.Value.Date.Add(AccidentTime.Value);
                    else
                        dataModel.InjuryReportMaster.AccidentDate = AccidentDate.Value.Date;
                }

                // since a claim doesnt exist the employer model is different
                if (Employer != null)
                {
                    dataModel.InjuryReportEmployerInfo.Add(new Pelraro.Jalmenia.Common.Models.InjuryReport.InjuryReportEmployerInfo
                    {
                        EmployerName = Employer.BusinessName,
                        EmployerLocation = Employer.BusinessLocation,
                        EmployerContactName = Employer.SupervisorsName,
                        EmployerContactPhoneNumber = Employer.SupervisorsPhone,
                        EmployerContactEmailAddress = Employer.SupervisorsEmail
                    });
                }
            }
            else
            {
                if (Employer != null)
                {
                    // Only name, location and contact name are sent here, so a draft saved after
                    // the claim exists restores the supervisor's phone and email as null.
                    dataModel.InjuryReportEmployerInfo.Add(new Pelraro.Jalmenia.Common.Models.InjuryReport.InjuryReportEmployerInfo
                    {
                        EmployerName = Employer.BusinessName,
                        EmployerLocation = Employer.BusinessLocation,
                        EmployerContactName = Employer.SupervisorsName
                    });
                }
                // The wizard's AccidentDate and AccidentTime are not written on this path; the
                // claim's number and date take their place.
                dataModel.InjuryReportMaster.ClaimNumber = InjuryReportClaim.ClaimNumber;

                // if we are here we know a reported accident with this claim number exists, use that accident date
                dataModel.InjuryReportMaster.AccidentDate = InjuryReportClaim.AccidentDate;
            }

            // Occupation, the two Alberta answers and the motor vehicle answer are copied
            // whichever branch ran above.
            dataModel.InjuryReportEmploymentDetails.Occupation = EarningsEmployment.Occupation;

            dataModel.InjuryReportMaster.IsAccidentOutsideOfAlberta = IsAccidentHappenOutsideAlberta;
            dataModel.InjuryReportMaster.LivesOutsideOfAlberta = IsLivingOutsideAlberta;
            dataModel.InjuryReportInjuryDetail.IsMotorVehicleAccident = IsMotorVehicleAccident;

            // Each injury becomes one specific-injury row, in list order: type to nature code,
            // body part and side to their codes.
            foreach (var injury in InjuryDetail.Injuries)
            {
                dataModel.InjuryReportSpecificInjuries.Add(new InjuryReportSpecificInjury()
                {
                    SpecificNatureOfInjuryCode = injury.InjuryType,
                    SpecificPartOfBodyCode = injury.InjuredBodyPart,
                    SpecificSideOfBodyCode = injury.InjuredBodySide
                });
            }

            dataModel.InjuryReportInjuryDetail.HasMentalHealthConcern = InjuryDetail.HasMentalHealthConcern;
            dataModel.InjuryReportMaster.InjuryDetailInformation = InjuryDetail.InjuryDetailInformation;

            dataModel.InjuryReportInjuryDetail.IsReceivingTreatment = AreYouReceivingTreatment;
            // Only an explicit yes sends the treatment text; false or null leaves TreatmentDetails
            // unset even if text was typed.
            if (AreYouReceivingTreatment == true)
            {
                dataModel.InjuryReportInjuryDetail.TreatmentDetails = TreatmentDetail;
            }

            dataModel.InjuryReportReturnToWork.HasMissedWorkBeyondAccident = ReturnToWork.MissedWorkDueToInjury;
            // A yes to missed work sends self-employment, the first missed date and the return
            // answers; false or null sends only partial pay and duties.
            if (ReturnToWork.MissedWorkDueToInjury == true)
            {
                dataModel.InjuryReportEmploymentDetails.IsSelfEmployed = PersonalCoverage?.AreYouSelfEmployed;
                // Personal coverage is sent only when the self-employed answer is true.
                if (dataModel.InjuryReportEmploymentDetails.IsSelfEmployed == true)
                {
                    dataModel.InjuryReportEmploymentDetails.HasPersonalCoverage = PersonalCoverage?.DoYouHavePersonalCoverage;
                }

                dataModel.InjuryReportReturnToWork.FirstMissedWorkDate = ReturnToWork.DateFirstMissedWork;
                dataModel.InjuryReportReturnToWork.HasReturnedToWork = ReturnToWork.ReturnedToWork;

                if (ReturnToWork.ReturnedToWork == true)
                {
                    dataModel.InjuryReportEmploymentDetails.ReturnToWorkDate = ReturnToWork.DateReturnedToWork;
                    // IsOnPartialPay is the negation of the full-pay answer: true gives false,
                    // false gives true, and null stays null.
                    dataModel.InjuryReportReturnToWork.IsOnPartialPay = !EarningsEmployment.AreYouReceivingFullPay;
                    dataModel.InjuryReportReturnToWork.CurrentWorkDutiesCode = ReturnToWork.CurrentWorkDuties;
                }
                else
                {
                    // When work was missed and not yet resumed, partial pay and duties are not
                    // assigned; only the expected return code is sent.
                    dataModel.InjuryReportReturnToWork.ExpectedReturnCode = ReturnToWork.WhenExpectGoBackToWork;
                }
            }
            else
            {
                dataModel.InjuryReportReturnToWork.IsOnPartialPay = !EarningsEmployment.AreYouReceivingFullPay;
                dataModel.InjuryReportReturnToWork.CurrentWorkDutiesCode = ReturnToWork.CurrentWorkDuties;
            }

            dataModel.InjuryReportEmploymentDetails.SocialInsuranceNumber = EarningsEmployment.SocialInsuranceNumber;
            // Partial pay sends before and after pay values; otherwise missed work sends only the
            // before values, and with neither none are sent. Text that does not parse is sent as
            // null.
            if (dataModel.InjuryReportReturnToWork.IsOnPartialPay == true)
            {
                // Example: "$1,250.50" under an English Canadian culture parses to 1250.50, hours
                // "37.5" parse to 37.5, and "40 " with a trailing space gives null.
                dataModel.InjuryReportEmploymentDetails.RateOfPayBeforeAccident = TryGetCurrency(EarningsEmployment.PayRateBeforeAccident);
                dataModel.InjuryReportEmploymentDetails.PayPeriodBeforeAccident = EarningsEmployment.PayPeriodBeforeAccident;
                dataModel.InjuryReportEmploymentDetails.HoursPerWeekBeforeAccident = TryGetDecimal(EarningsEmployment.HoursPerWeekBeforeAccident);
                dataModel.InjuryReportEmploymentDetails.RateOfPayAfterAccident = TryGetCurrency(EarningsEmployment.PayRateAfterAccident);
                dataModel.InjuryReportEmploymentDetails.PayPeriodAfterAccident = EarningsEmployment.PayPeriodAfterAccident;
                dataModel.InjuryReportEmploymentDetails.HoursPerWeekAfterAccident = TryGetDecimal(EarningsEmployment.HoursPerWeekAfterAccident);
            }
            else
            {
                if (dataModel.InjuryReportReturnToWork.HasMissedWorkBeyondAccident == true)
                {
                    dataModel.InjuryReportEmploymentDetails.RateOfPayBeforeAccident = TryGetCurrency(EarningsEmployment.PayRateBeforeAccident);
                    dataModel.InjuryReportEmploymentDetails.PayPeriodBeforeAccident = EarningsEmployment.PayPeriodBeforeAccident;
                    dataModel.InjuryReportEmploymentDetails.HoursPerWeekBeforeAccident = TryGetDecimal(EarningsEmployment.HoursPerWeekBeforeAccident);
                }
            }

            // These are added after the main employer because restore reads index 0 as Employer.
            // Other employers can be added before the main employer is given: an empty one keeps its place.
            if (EarningsEmployment?.OtherEmployers?.Count > 0 && dataModel.InjuryReportEmployerInfo.Count == 0)
            {
                dataModel.InjuryReportEmployerInfo.Add(new Pelraro.Jalmenia.Common.Models.InjuryReport.InjuryReportEmployerInfo());
            }
            if (EarningsEmployment?.OtherEmployers != null)
            {
                foreach (var employer in EarningsEmployment?.OtherEmployers)
                {
                    // Other employers carry only business name and supervisor phone; their other
                    // fields are not sent and come back null.
                    dataModel.InjuryReportEmployerInfo.Add(new Pelraro.Jalmenia.Common.Models.InjuryReport.InjuryReportEmployerInfo
                    {
                        EmployerName = employer.BusinessName,
                        EmployerContactPhoneNumber = employer.SupervisorsPhone
                    });
                }
            }

            dataModel.InjuryReportMaster.AdditionalComments = SummaryComments;

            return dataModel;

        }

        /// <summary>
        /// Parses with NumberStyles.Currency under the current thread's culture, so that culture's
        /// currency symbol, group separators and sign are accepted; null, empty or unparsable text
        /// returns null.
        /// </summary>
        private decimal? TryGetCurrency(string currency)
        {
            if (decimal.TryParse(currency, NumberStyles.Currency, Thread.CurrentThread.CurrentCulture.NumberFormat, out var value))
            {
                return value;
            }

            return null;
        }

        /// <summary>
        /// Accepts only digits and the culture's decimal separator: a sign, group separators or
        /// surrounding spaces make it return null.
        /// </summary>
        private decimal? TryGetDecimal(string number)
        {
            if (decimal.TryParse(number, NumberStyles.AllowDecimalPoint, Thread.CurrentThread.CurrentCulture.NumberFormat, out var value))
            {
                return value;
            }

            return null;
        }

        /// <summary>
        /// Rebuilds the wizard answers from a saved DTO; a null DTO returns a fresh model with
        /// empty parts and both return-to-work dates set to the current time.
        /// </summary>
        public static InjuryReportData FromInjuryReportDto(Pelraro.Jalmenia.Common.Models.InjuryReport.InjuryReport? dto)
        {
            var model = new InjuryReportData();

            if (dto == null)
            {
                return model;
            }

            if (dto.InjuryReportMaster?.ResumeAt != null)
            {
                var resumeValues = dto.InjuryReportMaster.ResumeAt.Split(':');
                if (resumeValues.Length == 2)
                {
                    // int.Parse throws FormatException when the prefix is not a number, as in
                    // "x:Ns.StepPage"; a value with no colon or more than one colon is skipped
                    // instead.
                    model.DraftDataVersion = int.Parse(resumeValues[0]);
                    // The type is looked up in the Pelraro.Jalmenia.Mobile assembly and comes back
                    // null if it is not found there.
                    model.CurrentViewModel = Type.GetType($"{resumeValues[1]}, Pelraro.Jalmenia.Mobile");
                }
            }

            // Reverses the date and time merge: a stored 14:30 gives AccidentTime 14:30, and a
            // date stored at midnight comes back with a time of 00:00 rather than null.
            if (dto.InjuryReportMaster?.ClaimNumber == null)
            {
                // claim isnt created yet, the reported stuff is replaced from the wizard
                if (dto.InjuryReportMaster.AccidentDate is not null)
                {
                    model.AccidentDate = dto.InjuryReportMaster.AccidentDate.Value.Date;
                    model.AccidentTime = dto.InjuryReportMaster.AccidentDate.Value.TimeOfDay;
                }
            }
            else
            {
                // A missing accident date becomes default(DateTime), that is DateTime.MinValue.
                model.InjuryReportClaim = new Pelraro.Jalmenia.SecureProxy.Api.Models.Claim
                {
                    ClaimNumber = dto.InjuryReportMaster.ClaimNumber,
                    AccidentDate = dto.InjuryReportMaster.AccidentDate ?? new DateTime(),
                };
            }


            if (dto.InjuryReportEmployerInfo.Any())
            {
                // Index 0 is read as the main employer with all five fields, matching the order
                // ToInjuryReportDto writes.
                var employer = dto.InjuryReportEmployerInfo[0];
                model.Employer = new InjuryReportEmployerInfo
                {
                    BusinessName = employer.EmployerName,
                    BusinessLocation = employer.EmployerLocation,
                    SupervisorsName = employer.EmployerContactName,
                    SupervisorsEmail = employer.EmployerContactEmailAddress,
                    SupervisorsPhone = employer.EmployerContactPhoneNumber
                };
            }

            // must account for these being null
            model.EarningsEmployment.Occupation = dto.InjuryReportEmploymentDetails?.Occupation;

            model.IsAccidentHappenOutsideAlberta = dto.InjuryReportMaster?.IsAccidentOutsideOfAlberta;
            model.IsLivingOutsideAlberta = dto.InjuryReportMaster?.LivesOutsideOfAlberta;
            model.IsMotorVehicleAccident = dto.InjuryReportInjuryDetail?.IsMotorVehicleAccident;

            // The list is replaced rather than appended to, so the model's injuries are exactly
            // the DTO's rows.
            model.InjuryDetail.Injuries = new List<InjuryReportInjuryDetailInfo>();
            foreach (var injury in dto.InjuryReportSpecificInjuries)
            {
                model.InjuryDetail.Injuries.Add(new InjuryReportInjuryDetailInfo
                {
                    InjuryType = injury.SpecificNatureOfInjuryCode,
                    InjuredBodyPart = injury.SpecificPartOfBodyCode,
                    InjuredBodySide = injury.SpecificSideOfBodyCode,
                });
            }

            // A null mental health answer becomes false here, whereas ToInjuryReportDto sends the
            // nullable value as it is.
            model.InjuryDetail.HasMentalHealthConcern = dto.InjuryReportInjuryDetail?.HasMentalHealthConcern ?? false;
            model.InjuryDetail.InjuryDetailInformation = dto.InjuryReportMaster?.InjuryDetailInformation;

            model.AreYouReceivingTreatment = dto.InjuryReportInjuryDetail?.IsReceivingTreatment;
            // Unlike ToInjuryReportDto, this reads back the treatment text and the self-employment
            // and coverage answers regardless of the answers that gate them.
            model.TreatmentDetail = dto.InjuryReportInjuryDetail?.TreatmentDetails;

            model.ReturnToWork.MissedWorkDueToInjury = dto.InjuryReportReturnToWork?.HasMissedWorkBeyondAccident;
            model.PersonalCoverage.AreYouSelfEmployed = dto.InjuryReportEmploymentDetails?.IsSelfEmployed;
            model.PersonalCoverage.DoYouHavePersonalCoverage = dto.InjuryReportEmploymentDetails?.HasPersonalCoverage;
            model.ReturnToWork.DateFirstMissedWork = dto.InjuryReportReturnToWork?.FirstMissedWorkDate;
            model.ReturnToWork.ReturnedToWork = dto.InjuryReportReturnToWork?.HasReturnedToWork;
            // Read from employment details, where ToInjuryReportDto stores it; a null here
            // replaces the model's default of the current time.
            model.ReturnToWork.DateReturnedToWork = dto.InjuryReportEmploymentDetails?.ReturnToWorkDate;
            // Full pay is the negation of partial pay, and stays null when the return-to-work part
            // is absent.
            model.EarningsEmployment.AreYouReceivingFullPay = dto.InjuryReportReturnToWork != null ? !dto.InjuryReportReturnToWork.IsOnPartialPay : null;
            model.ReturnToWork.CurrentWorkDuties = dto.InjuryReportReturnToWork?.CurrentWorkDutiesCode;
            model.ReturnToWork.WhenExpectGoBackToWork = dto.InjuryReportReturnToWork?.ExpectedReturnCode;
            model.EarningsEmployment.SocialInsuranceNumber = dto.InjuryReportEmploymentDetails?.SocialInsuranceNumber;

            // Pay values are stored as numbers, so they are turned back into text; when a value is
            // null the text keeps its default of null.
            if (dto.InjuryReportEmploymentDetails?.RateOfPayBeforeAccident != null)
            {
                model.EarningsEmployment.PayRateBeforeAccident = dto.InjuryReportEmploymentDetails?.RateOfPayBeforeAccident?.ToCurrencyString();
            }

            model.EarningsEmployment.PayPeriodBeforeAccident = dto.InjuryReportEmploymentDetails?.PayPeriodBeforeAccident;

            if (dto.InjuryReportEmploymentDetails?.HoursPerWeekBeforeAccident != null)
            {
                // Hours are written with the current culture, which TryGetDecimal reads on the
                // next save under the same culture; for example 37.5 becomes "37.5" under an
                // English culture.
                model.EarningsEmployment.HoursPerWeekBeforeAccident = dto.InjuryReportEmploymentDetails?.HoursPerWeekBeforeAccident.ToString();
            }

            if (dto.InjuryReportEmploymentDetails?.RateOfPayAfterAccident != null)
            {
                model.EarningsEmployment.PayRateAfterAccident = dto.InjuryReportEmploymentDetails?.RateOfPayAfterAccident?.ToCurrencyString();
            }

            model.EarningsEmployment.PayPeriodAfterAccident = dto.InjuryReportEmploymentDetails?.PayPeriodAfterAccident;

            if (dto.InjuryReportEmploymentDetails?.HoursPerWeekAfterAccident != null)
            {
                model.EarningsEmployment.HoursPerWeekAfterAccident = dto.InjuryReportEmploymentDetails?.HoursPerWeekAfterAccident.ToString();
            }

            // Entries after index 0 become other employers with only name and phone; with one or
            // no entries OtherEmployers stays the empty list it started as.
            if (dto.InjuryReportEmployerInfo?.Count > 1)
            {
                model.EarningsEmployment.OtherEmployers = new List<InjuryReportEmployerInfo>();
                foreach (var employer in dto.InjuryReportEmployerInfo.Skip(1))
                {
                    model.EarningsEmployment.OtherEmployers.Add(new InjuryReportEmployerInfo
                    {
                        BusinessName = employer.EmployerName,
                        SupervisorsPhone = employer.EmployerContactPhoneNumber
                    });
                }
            }

            model.SummaryComments = dto.InjuryReportMaster?.AdditionalComments;

            return model;
        }
    }

    /// <summary>
    /// Pay rates, periods, hours and the SIN are kept as the entered text; ToInjuryReportDto parses
    /// only the rates and hours into numbers.
    /// </summary>
    public class InjuryReportEarningsEmploymentData
    {
        public bool? AreYouReceivingFullPay { get; set; }
        public string PayPeriodBeforeAccident { get; set; }
        public string PayPeriodAfterAccident { get; set; }
        public string PayRateBeforeAccident { get; set; }
        public string PayRateAfterAccident { get; set; }
        public string HoursPerWeekBeforeAccident { get; set; }
        public string HoursPerWeekAfterAccident { get; set; }
        public string SocialInsuranceNumber { get; set; }
        public string Occupation { get; set; }
        /// <summary>
        /// Starts empty so ToInjuryReportDto's count check sees zero rather than null.
        /// </summary>
        public List<InjuryReportEmployerInfo> OtherEmployers { get; set; } = new();

        public InjuryReportEarningsEmploymentData()
        {
        }
    }

    /// <summary>
    /// Used for the main employer with all five fields; entries in OtherEmployers use only
    /// BusinessName and SupervisorsPhone in the conversions.
    /// </summary>
    public class InjuryReportEmployerInfo
    {
        public string BusinessName { get; set; }
        public string BusinessLocation { get; set; }
        public string SupervisorsName { get; set; }
        public string SupervisorsEmail { get; set; }
        public string SupervisorsPhone { get; set; }

        public InjuryReportEmployerInfo()
        {
        }
    }

    public class InjuryReportInjuryDetail
    {
        public string InjuryDetailInformation { get; set; }
        public bool? HasMentalHealthConcern { get; set; }
        public List<InjuryReportInjuryDetailInfo> Injuries { get; set; } = new();

        public InjuryReportInjuryDetail()
        {
        }
    }

    public class InjuryReportInjuryDetailInfo
    {
        public string InjuryType { get; set; }
        public string InjuredBodySide { get; set; }
        public string InjuredBodyPart { get; set; }
        public string InjuryDetailString => GetInjuryDetailString();

        /// <summary>
        /// Joins body part and side with a comma: "Knee" and "Left" give "Knee, Left", a blank side
        /// gives "Knee", and a null part with side "Left" gives ", Left".
        /// </summary>
        private string GetInjuryDetailString()
        {
            string result = InjuredBodyPart;

            if (!string.IsNullOrWhiteSpace(InjuredBodySide))
            {
                result += ", " + InjuredBodySide;
            }

            return result;
        }

        public InjuryReportInjuryDetailInfo()
        {
        }
    }

    /// <summary>
    /// Sent only when work was missed; DoYouHavePersonalCoverage is sent only when
    /// AreYouSelfEmployed is true.
    /// </summary>
    public class InjuryReportPersonalCoverageData
    {
        public bool? AreYouSelfEmployed { get; set; }
        public bool? DoYouHavePersonalCoverage { get; set; }

        public InjuryReportPersonalCoverageData()
        {
        }
    }

    public class InjuryReportReturnToWorkData
    {
        public const string FullDuties = "FULL";
        public const string PartialDuties = "MODIFIED";

        public bool? MissedWorkDueToInjury { get; set; }
        public bool? ReturnedToWork { get; set; }
        public string CurrentWorkDuties { get; set; }
        public string WhenExpectGoBackToWork { get; set; }
        /// <summary>
        /// Both dates default to the moment the object is created; FromInjuryReportDto overwrites
        /// them with the saved values, null included.
        /// </summary>
        public DateTime? DateReturnedToWork { get; set; } = DateTime.Now;
        public DateTime? DateFirstMissedWork { get; set; } = DateTime.Now;

        public InjuryReportReturnToWorkData()
        {
        }
    }
}
