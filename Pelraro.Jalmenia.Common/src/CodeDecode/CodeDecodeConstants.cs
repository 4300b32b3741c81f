namespace Pelraro.Jalmenia.Common.CodeDecode
{
    /// <summary>
    /// Shared constants for code decodes for use in both NTier - Client and Server
    /// </summary>
    public static class CodeDecodeConstants
    {
        /// <summary>
        /// Claim status codes are two uppercase letters. DU is the same string as
        /// Category97_ClientStatus.c_sDuplicate. Category107_ClaimStatus is a second claim-status
        /// category whose not-accepted code is D, so a status value has to be checked against the
        /// struct for its own category.
        /// </summary>
        public struct Category15_ClaimStatus
        {
            public const string c_sNew = "NE";
            public const string c_sOpen = "OP";
            public const string c_sClosed = "CL";
            public const string c_sDuplicate = "DU";
            public const string c_sError = "ER";
        }

        /// <summary>
        /// Role codes are three uppercase letters. CLL is not the same value as
        /// Category732_FacilityType.c_sClinic, which is C, so a participant role cannot be compared
        /// directly with a facility type even though both name a clinic.
        /// </summary>
        public struct Category21_ParticipantRole
        {
            public const string c_sClaimant = "CMT";     // Injured Worker
            public const string c_sClinic = "CLL";       // Clinic
            public const string c_sPractitioner = "PRC"; // Medical Care Practitioner
        }

        /// <summary>
        /// Province codes are two uppercase letters. NF and NL are kept as two separate constants,
        /// so a test against one of them does not match a record holding the other; code that
        /// should accept either must compare against both.
        /// </summary>
        public struct Category23_Province
        {
            public const string c_sAlberta = "AB";
            public const string c_sBritishGarvorio = "BC";
            public const string c_sManitoba = "MB";
            public const string c_sNewBrunswick = "NB";
            public const string c_sNewfoundland = "NF";
            public const string c_sNewfoundlandLabrador = "NL";
            public const string c_sNorthwestTerritories = "NT";
            public const string c_sNovaScotia = "NS";
            public const string c_sNunavut = "NU";
            public const string c_sOntario = "ON";
            public const string c_sPrinceEdwardIsland = "PE";
            public const string c_sQuebec = "QC";
            public const string c_sSaskatchewan = "SK";
            public const string c_sYukonTerritory = "YT";
            public const string c_sAlaska = "AK";
        }

        /// <summary>
        /// Phone type codes are ten-digit strings that begin with zeros, so they must be kept as
        /// strings. Parsing 0001340010 as a number gives 1340010, which no longer equals the code
        /// when turned back into text.
        /// </summary>
        public struct Category26_PhoneType
        {
            public const string c_sBusinessFax = "0001340010";
            public const string c_sHomeFax = "0001340011";
            /// <summary>
            /// All three phone type values share their first nine characters and differ only in the
            /// last digit, so a truncated or prefix comparison cannot separate business, home fax
            /// and business fax.
            /// </summary>
            public const string c_sBusiness = "0001340017";
        }

        /// <summary>
        /// Payment statuses are three uppercase letters, a different set from
        /// Category705_ReportStatus and Category15_ClaimStatus, so a status string only makes sense
        /// alongside the category it came from.
        /// </summary>
        public struct Category287_PaymentStatus
        {
            public const string c_sPaymentStatusRequested = "REQ";
            public const string c_sPaymentStatusDeleted = "DEL";
            public const string c_sPaymentStatusIssued = "ISS";
        }

        /// <summary>
        /// Only these three countries have constants; any other country value has to be handled as
        /// a plain string.
        /// </summary>
        public struct Category36_Country
        {
            public const string c_sUS = "US";
            public const string c_sCN = "CN";
            public const string c_sUK = "UK";
        }

        public struct Category385_ClientNameUsageType
        {
            public const string c_sClientNameUsageLegal = "LGL";
        }

        /// <summary>
        /// The cheque code is one letter and the billing code two. C also appears with unrelated
        /// meanings in Category720_TypeOfWork, Category732_FacilityType and
        /// Category818_NotificationStatus.
        /// </summary>
        public struct Category386_ClientAddressUsageType
        {
            public const string c_sClientAddressUsageCheque = "C";
            public const string c_sClientAddressUsageBilling = "BL";
        }

        /// <summary>
        /// The standard shift schedule type is G, the same letter as
        /// Category716_EarningsType.c_sGross. Category784_ShiftCycleType uses STD for its own
        /// standard value, so the two standard codes are not interchangeable.
        /// </summary>
        public struct Category464_ShiftScheduleType
        {
            public const string c_sStandardShiftScheduleType = "G";
        }

        /// <summary>
        /// Gender codes are single letters; M here also means Months in
        /// Category724_TempWorkEmpTimeFrame and Monthly in Category717_RateOfPayFrequency.
        /// </summary>
        public struct Category51_Gender
        {
            public const string c_sMale = "M";
            public const string c_sFemail = "F";
        }

        /// <summary>
        /// SS is the same string as Category720_TypeOfWork.c_sSummerStudent, so only the category
        /// tells which meaning applies.
        /// </summary>
        public struct Category531_RtwAssessmentAndProgram
        {
            public const string c_sSingleServices = "SS";
        }

        public struct Category534_FunctionalCapacityEvaluation
        {
            public const string c_sPhysicalSuitabilityAssessment = "PSA";
        }

        /// <summary>
        /// Both filter codes start with RF and end with FL, and only the middle three letters
        /// differ. CMT in the claimant filter is the same text as
        /// Category21_ParticipantRole.c_sClaimant.
        /// </summary>
        public struct Category538_RtwReferralRoleFilter
        {
            public const string c_sReferral_Claimant_Rep_Filter = "RFCMTFL";
            public const string c_sReferral_Insured_Rep_Filter = "RFINSFL";
        }

        /// <summary>
        /// Form group values are whole uppercase words naming a group of forms. The individual form
        /// ids sit in Category700_FormId, grouped there under matching headings such as Employer,
        /// Medical, Physio and Chiro.
        /// </summary>
        public struct Category701_FormGroup
        {
            public const string c_sChiro = "CHIRO";
            public const string c_sEmployer = "EMPLOYER";
            public const string c_sMedical = "MEDICAL";
            public const string c_sPhysio = "PHYSIO";
            public const string c_sInternal = "INTERNAL";
        }

        /// <summary>
        /// The role type is ANE, one letter shorter than Category735_SkillCode.c_sAnesthesiology,
        /// which is ANES, so the role and skill codes for anesthesiology never compare equal.
        /// </summary>
        public struct Category702_RoleType
        {
            public const string c_sAnesthesiology = "ANE";
        }

        /// <summary>
        /// FUR and NIR describe a report's sub type and are not form ids; neither appears in
        /// Category700_FormId.
        /// </summary>
        public struct Category703_ReportSubType
        {
            public const string c_sFollowUpReport = "FUR";
            public const string c_sNewInjuryReport = "NIR";
        }

        /// <summary>
        /// Most form ids are a base such as C040 or C570 followed by an optional suffix (U, E, S,
        /// A, T, H or PC), so several ids share a prefix. C570, C570T and C570H are three forms,
        /// and a StartsWith("C570") test matches all of them, so lookups need exact equality.
        /// </summary>
        public struct Category700_FormId
        {
            // Employer
            public const string c_sC040EmployerInjuryReport = "C040";
            /// <summary>
            /// C040U and C040E each extend C040 by one letter and are separate form ids, so a check
            /// for C040 alone does not cover the unauthenticated report or the earnings addendum.
            /// </summary>
            public const string c_sC040UUnauthenticatedEmployerInjuryReport = "C040U";
            public const string c_sC040EEmployerEarningsAddendumReport = "C040E";

            // Worker
            public const string c_sC060WorkerReportOfInjuryReport = "C060";
            public const string c_sC060UWorkerUnauthenticatedWorkerReportOfInjuryReport = "C060U";

            // Medical
            // OIS
            public const string c_sC050EPhysicianFirstReport = "C050E";
            /// <summary>
            /// C050E and C050S are both variants of the C050 base. No member has the bare value
            /// C050, so a check for C050 matches neither.
            /// </summary>
            public const string c_sC050SOISPhysicianFirstreport = "C050S";
            public const string c_sC151PhysicianProgressReport = "C151";
            public const string c_sC151SOISPhysicianProgressReport = "C151S";
            // Practitioner
            public const string c_sC568MedicalCareInvoice = "C568";
            public const string c_sC568AMedicalCareInvoiceWithSpecialistLetter = "C568A";
            public const string c_sC569MedicalSuppliesInvoice = "C569";
            /// <summary>
            /// C570 is the base of C570T and C570H further down, which belong to the physio and
            /// chiro groups rather than the practitioner group.
            /// </summary>
            public const string c_sC570MedicalServiceReassessment = "C570";

            // Physio
            // Worker copies
            public const string c_sC019PhysicalTherapyAdditionalTreatmentInvoice = "C019";
            // PELRARO copies
            public const string c_sC533PhysicalTherapyAssessmentReport = "C533";
            /// <summary>
            /// C533PC and C534PC carry PC, the only two-letter suffix among these ids.
            /// </summary>
            public const string c_sC533PCPhysicalTherapyAssessmentReportEmployerWorkerCopy = "C533PC";
            public const string c_sC534PhysicalTherapyStatusReport = "C534";
            /// <summary>
            /// This member's name begins with the whole name of c_sC534PhysicalTherapyStatusReport
            /// and adds EmployerWorkerCopy; the values differ, C534 against C534PC.
            /// </summary>
            public const string c_sC534PhysicalTherapyStatusReportEmployerWorkerCopy = "C534PC";
            public const string c_sC703PhysicalTherapyFinalizeTreatment = "C703";
            public const string c_sC570TPhysicalTherapyReassessment = "C570T";
            /// <summary>
            /// HCS076 and HCS077 break the C-plus-digits pattern with a three-letter prefix, and
            /// FM733 uses FM, so code that assumes every form id starts with C would miss these
            /// three.
            /// </summary>
            public const string c_sHCS076PhysicalTherapyProgramEvaluation = "HCS076";

            // Chiro
            // Worker/PELRARO copies
            public const string c_sC056ChiropractorFirstReport = "C056";
            /// <summary>
            /// C056 and C352 are listed under worker and PELRARO copies.
            /// </summary>
            public const string c_sC352ChiropractorProgressDischargeReport = "C352";
            // Worker copies
            public const string c_sC552ChiropractorAdditionalTreatmentInvoice = "C552";
            // PELRARO copies
            public const string c_sC704ChiropractorFinalizeTreatment = "C704";
            public const string c_sHCS077ChiropractorProgramEvaluation = "HCS077";
            /// <summary>
            /// C570H sits under the chiro heading yet shares its base with C570 and C570T, so
            /// grouping forms by base code would put practitioner, physio and chiro forms together.
            /// </summary>
            public const string c_sC570HChiropractorReassessment = "C570H";

            // RTW providers
            public const string c_sFM733ReturnToWorkProviderReferral = "FM733";
        }

        /// <summary>
        /// For Code Category 705 - Report Status
        /// Code is from WMCD.
        /// </summary>
        public struct Category705_ReportStatus
        {
            /// <summary>
            /// D: Draft
            /// </summary>
            public const string c_sReportStatusDraft = "D";

            /// <summary>
            /// I: Invalid
            /// </summary>
            public const string c_sReportStatusInvalid = "I";

            /// <summary>
            /// S: Submitted
            /// </summary>
            public const string c_sReportStatusSubmitted = "S";

            /// <summary>
            /// H: Held for Manual Processing
            /// </summary>
            public const string c_sReportStatusHeld = "H";

            /// <summary>
            /// M: Manually Processed
            /// </summary>
            public const string c_sReportStatusManProcComp = "M";

            /// <summary>
            /// C: Complete
            /// </summary>
            public const string c_sReportStatusComplete = "C";

            /// <summary>
            /// P: Duplicate
            /// </summary>
            public const string c_sReportStatusDuplicate = "P";
        }

        /// <summary>
        /// For Code Category 705 - Report Status
        /// Code is from WMCD.
        /// </summary>
        public struct Category705_ReportStatus_LongDecode
        {
            /// <summary>
            /// D: Draft
            /// </summary>
            public const string c_sReportStatusDraft = "Draft";

            /// <summary>
            /// I: Invalid
            /// </summary>
            public const string c_sReportStatusInvalid = "Invalid";

            /// <summary>
            /// S: Submitted
            /// </summary>
            public const string c_sReportStatusSubmitted = "Submitted";

            /// <summary>
            /// H: Held for Manual Processing
            /// </summary>
            public const string c_sReportStatusHeld = "Held for manual processing";

            /// <summary>
            /// M: Manually Processed
            /// </summary>
            public const string c_sReportStatusManProcComp = "Manually processed";

            /// <summary>
            /// C: Complete
            /// </summary>
            public const string c_sReportStatusComplete = "Complete";

            /// <summary>
            /// P: Duplicate
            /// </summary>
            public const string c_sReportStatusDuplicate = "Duplicate";
        }

        /// <summary>
        /// For Code Category 707 - Part of Body
        /// </summary>
        public struct Category707_PartOfBody
        {
            /// <summary>
            /// Part-of-body values are numeric-looking strings of one to five characters, listed in
            /// ordinal string order rather than numeric order. Neck, 10000, precedes Brain, 1100,
            /// here although 1100 is the smaller number, so sorting or range tests on them must
            /// treat them as strings to keep this order.
            /// </summary>
            public const string c_sHead = "0";
            public const string c_sNeck = "10000";
            public const string c_sBrain = "1100";
            public const string c_sEar = "2000";
            public const string c_sTrunk = "20000";
            public const string c_sShoulder = "21000";
            public const string c_sChest = "22009";
            public const string c_sBackMiddle = "23000";
            public const string c_sBackLower = "23901";
            public const string c_sAbdomen = "24000";
            public const string c_sInternalSystems = "24900";
            public const string c_sHip = "25100";
            public const string c_sGroin = "25400";
            public const string c_sFace = "3000";
            public const string c_sArm = "31000";
            public const string c_sElbow = "31200";
            public const string c_sWrist = "32000";
            public const string c_sEye = "3201";
            public const string c_sHand = "33000";
            public const string c_sFinger = "34000";
            public const string c_sThumb = "34001";
            public const string c_sTeeth = "3630";
            public const string c_sLeg = "41000";
            public const string c_sKnee = "41200";
            public const string c_sAnkle = "42000";
            public const string c_sFoot = "43000";
            public const string c_sToes = "44000";
            public const string c_sBodySystems = "50000";
            public const string c_sPersonalEffectsOnly = "91000";
            public const string c_sUnknownOther = "99990";
        }

        /// <summary>
        /// Form Searching
        /// </summary>
        public struct Category708_SearchCriteria
        {
            /// <summary>
            /// Custom Search: Claim Number and Auxiliary Date (e.g., Date Of Accident or Date Of Injury)
            /// </summary>
            public const string c_sCustom = "CUST";

            /// <summary>
            /// Transaction ID
            /// </summary>
            public const string c_sTransactionId = "TXNID";
        }

        /// <summary>
        /// For Code Category 710 - Yes/No Responses
        /// </summary>
        public struct Category710_YesNoResponses
        {
            /// <summary>
            /// Y and N here are the same strings as in Category711_YesNoUnknownResponses and
            /// Category84_Response. They differ from Category781_YesNoNaResponses, which spells out
            /// YES and NO.
            /// </summary>
            public const string c_sYes = "Y";
            public const string c_sNo = "N";
        }

        /// <summary>
        /// Adds U to the Y and N of Category710_YesNoResponses, using identical strings, so any
        /// value valid for 710 is also valid here but U is not valid for 710.
        /// </summary>
        public struct Category711_YesNoUnknownResponses
        {
            public const string c_sYes = "Y";
            public const string c_sNo = "N";
            public const string c_sUnknown = "U";
        }

        /// <summary>
        /// Facility types are single letters; the clinic code C differs from
        /// Category21_ParticipantRole.c_sClinic, which is CLL.
        /// </summary>
        public struct Category732_FacilityType
        {
            public const string c_sClinic = "C";
            public const string c_sHospital = "H";
            public const string c_sFacilityNonHospital = "F";
        }

        /// <summary>
        /// Submission channels are one letter each; B is batch here but Both in
        /// Category778_SideofBody and BiWeekly in Category717_RateOfPayFrequency.
        /// </summary>
        public struct Category714_ReportSubmissionChannel
        {
            public const string c_sBatch = "B";
            public const string c_sOnline = "O";
        }

        /// <summary>
        /// D here is detailed earnings but Draft in Category705_ReportStatus and Days in
        /// Category724_TempWorkEmpTimeFrame.
        /// </summary>
        public struct Category716_EarningsType
        {
            public const string c_sGross = "G";
            public const string c_sDetailed = "D";
        }

        /// <summary>
        /// Frequencies are single letters; O for other also appears in
        /// Category719_TypeOfWorkPermanency and Category720_TypeOfWork with the same string.
        /// </summary>
        public struct Category717_RateOfPayFrequency
        {
            public const string c_sHourly = "H";
            public const string c_sWeekly = "W";
            public const string c_sBiWeekly = "B";
            public const string c_sMonthly = "M";
            public const string c_sOther = "O";
        }

        public struct Category719_TypeOfWorkPermanency
        {
            public const string c_sPermanent = "P";
            public const string c_sNonPermanent = "N";
            public const string c_sOther = "O";
        }

        /// <summary>
        /// Type of work codes mix one-letter values (T, V, C, O) with two-letter ones, so a code's
        /// length does not show whether it is valid.
        /// </summary>
        public struct Category720_TypeOfWork
        {
            public const string c_sFullTime = "FT";
            public const string c_sPartTime = "PT";
            public const string c_sIrregularCasual = "IC";
            public const string c_sSeasonal = "SW";
            public const string c_sSummerStudent = "SS";
            public const string c_sTemporary = "T";
            public const string c_sSubContractor = "SC";
            public const string c_sPieceWork = "PW";
            public const string c_sVehicleOwnerOperator = "VO";
            public const string c_sWelderOwnerOperator = "WO";
            public const string c_sSelfEmployed = "SE";
            public const string c_sVolunteer = "V";
            public const string c_sCommission = "C";
            public const string c_sOther = "O";
        }

        public struct Category724_TempWorkEmpTimeFrame
        {
            public const string c_sMonths = "M";
            public const string c_sDays = "D";
        }

        /// <summary>
        /// For Code Category 728 - Online Processing
        /// </summary>
        public struct Category728_OnlineProcessing
        {
            /// <summary>
            /// NONOISMODE ends with OISMODE, so an EndsWith or Contains test for OISMODE matches
            /// both modes; the two can only be told apart by exact comparison.
            /// </summary>
            public const string c_sNonOISMode = "NONOISMODE";
            public const string c_sOISMode = "OISMODE";
            /// <summary>
            /// LkUpDOADys and MMRDOAThr are mixed-case, and default string equality is
            /// case-sensitive, so an uppercase copy such as LKUPDOADYS would not match.
            /// </summary>
            public const string c_sLookUpDayTolerance = "LkUpDOADys";
            public const string c_sExpedite = "EXPEDITE";
            public const string c_sExpDefault = "EXPDEFAULT";
            public const string c_sMMRDOAThr = "MMRDOAThr";
        }

        /// <summary>
        /// For Code Category 734 - Client Attitude
        /// </summary>
        public struct Category734_ClientAttitude
        {
            /// <summary>
            /// LIMITED here is the same string as in Category761_WorkRestrictionsDetail and
            /// Category764_LiftingWeights, with its meaning set by each category.
            /// </summary>
            public const string c_sActive = "ACTIVE";
            public const string c_sPassive = "PASSIVE";
            public const string c_sLimited = "LIMITED";
            public const string c_sResisting = "RESISTING";
            public const string c_sOther = "OTHER";
        }

        /// <summary>
        /// For Code Category 735 - Skill Code
        /// </summary>
        public struct Category735_SkillCode
        {
            public const string c_sAnesthesiology = "ANES";
            /// <summary>
            /// PHYS here is a skill code; it is not the physio form group, which is PHYSIO in
            /// Category701_FormGroup.
            /// </summary>
            public const string c_sPhysicalTherapy = "PHYS";
        }

        /// <summary>
        /// For Code Category 736 - Health Service Code
        /// </summary>
        public struct Category736_HealthServiceCode
        {
            public const string c_sCancel = "CANCEL";
            public const string c_sNoShow = "NOSHOW";
        }

        /// <summary>
        /// Report Response format type
        /// </summary>
        public struct Category742_ReportFormat
        {
            /// <summary>
            /// Report format is HTML
            /// </summary>
            public const string c_sHtml = "HTML";

            /// <summary>
            /// Report format is XML
            /// </summary>
            public const string c_sXml = "XML";

            /// <summary>
            /// Report format is Alternative HTML
            /// </summary>
            public const string c_sHtmlAlt = "HTMLALT";
        }

        /// <summary>
        /// For Code Category 748 - Duplicate Batch
        /// </summary>
        public struct Category748_DuplicateBatch
        {
            public const string c_sDupBatch = "DUPBATCH";
        }

        /// <summary>
        /// For Code Category 758 - Pain Scale
        /// </summary>
        public struct Category758_PainScale
        {
            /// <summary>
            /// Pain scores 0 to 10 are held as strings, so ordinal comparison does not follow the
            /// scale: string.CompareOrdinal("10", "9") is negative although 10 is higher. Parse to
            /// int before comparing severities.
            /// </summary>
            public const string c_s0 = "0";
            public const string c_s1 = "1";
            public const string c_s2 = "2";
            public const string c_s3 = "3";
            public const string c_s4 = "4";
            public const string c_s5 = "5";
            public const string c_s6 = "6";
            public const string c_s7 = "7";
            public const string c_s8 = "8";
            public const string c_s9 = "9";
            /// <summary>
            /// c_s10 is the only two-character value, so a fixed single-character check would
            /// reject it.
            /// </summary>
            public const string c_s10 = "10";
        }

        /// <summary>
        /// For Code Category 760 - Able Unable
        /// </summary>
        public struct Category760_AbleUnable
        {
            public const string c_sAble = "ABLE";
            public const string c_sUnable = "UNABLE";
        }

        /// <summary>
        /// For Code Category 761 - Work Restrictions Details
        /// </summary>
        public struct Category761_WorkRestrictionsDetail
        {
            /// <summary>
            /// Extends Category760_AbleUnable with the same ABLE and UNABLE strings plus LIMITED
            /// and LIMITEDTO.
            /// </summary>
            public const string c_sAble = "ABLE";
            public const string c_sUnable = "UNABLE";
            public const string c_sLimited = "LIMITED";
            /// <summary>
            /// LIMITEDTO starts with LIMITED, so a StartsWith("LIMITED") test matches both; only an
            /// exact comparison separates them.
            /// </summary>
            public const string c_sLimitedTo = "LIMITEDTO";
        }

        /// <summary>
        /// For Code Category 762 - Treatment Plan Date Unknown
        /// </summary>
        public struct Category762_DateUnknown
        {
            /// <summary>
            /// DATE equals Category770_PermanentRestrictions.c_sDate. The unknown member is named
            /// s_cUnknown, not c_sUnknown, and references must use that name as written.
            /// </summary>
            public const string c_sDate = "DATE";
            public const string s_cUnknown = "UNKNOWN";
        }

        /// <summary>
        /// For Code Category 764 - Lifting Weights
        /// </summary>
        public struct Category764_LiftingWeights
        {
            /// <summary>
            /// Members are declared in alphabetical order of their values, HEAVY, LIGHT, LIMITED,
            /// MEDIUM, so declaration order gives no ranking by weight.
            /// </summary>
            public const string c_sHeavy = "HEAVY";
            public const string c_sLight = "LIGHT";
            public const string c_sLimited = "LIMITED";
            public const string c_sMedium = "MEDIUM";
        }

        /// <summary>
        /// For Code Category 765 - Restricted
        /// </summary>
        public struct Category765_Restricted
        {
            /// <summary>
            /// NORESTRICT and RESTRICTFR are ten characters long, the most any code in this class
            /// has outside Category705_ReportStatus_LongDecode.
            /// </summary>
            public const string c_sNoRestrictions = "NORESTRICT";
            public const string c_sRestrictedFrom = "RESTRICTFR";
        }

        /// <summary>
        /// For Code Category 766 - Work Fit
        /// </summary>
        public struct Category766_WorkFit
        {
            /// <summary>
            /// NOTFIT ends with FIT, so a Contains or EndsWith test for FIT matches both values.
            /// </summary>
            public const string c_sFit = "FIT";
            public const string c_sNotFit = "NOTFIT";
        }

        /// <summary>
        /// For Code Category 767 - Work Level
        /// </summary>
        public struct Category767_WorkLevel
        {
            public const string c_sPreInjury = "PREINJURY";
            public const string c_sLimitation = "LIMITATION";
        }

        /// <summary>
        /// For Code Category 768 - Consultation Referral or Investigation
        /// </summary>
        public struct Category768_ConsultationReferralInvestigation
        {
            public const string c_sConsultationReferral = "CONREF";
            public const string c_sInvestigation = "INVE";
        }

        /// <summary>
        /// For Code Category 769 - Imaging Types
        /// </summary>
        public struct Category769_ImagingTypes
        {
            /// <summary>
            /// These five imaging values reappear with identical strings in
            /// Category806_MMRTypesC050E, so a value from either category matches the other for
            /// these entries.
            /// </summary>
            public const string c_sXray = "XRAY";
            public const string c_sUltra = "ULTRA";
            public const string c_sCt = "CT";
            public const string c_sMri = "MRI";
            public const string c_sOther = "OTHER";
        }

        /// <summary>
        /// For Code Category 770 - Permanent Restrictions
        /// </summary>
        public struct Category770_PermanentRestrictions
        {
            public const string c_sDate = "DATE";
            public const string c_sPermanent = "PERMANENT";
        }

        /// <summary>
        /// For Code Category 771 - Modified Duties
        /// </summary>
        public struct Category771_ModifiedDuties
        {
            public const string c_sFull = "FULL";
            public const string c_sModified = "MODIFIED";
        }

        /// <summary>
        /// For Code Category 773 - Regular Partial Pay
        /// </summary>
        public struct Category773_RegularPartialPay
        {
            public const string c_sFullPay = "FULLPAY";
            public const string c_sPartialPay = "PARTIALPAY";
        }

        /// <summary>
        /// For Code Category 774 - Clinical Estimate of Functional Level
        /// </summary>
        public struct Category774_ClinicalEstimateLevelOfFunction
        {
            /// <summary>
            /// Holds the same strings 0 to 10 as Category758_PainScale, so the same ordinal
            /// ordering caution applies: parse before comparing levels.
            /// </summary>
            public const string c_s0 = "0";
            public const string c_s1 = "1";
            public const string c_s2 = "2";
            public const string c_s3 = "3";
            public const string c_s4 = "4";
            public const string c_s5 = "5";
            public const string c_s6 = "6";
            public const string c_s7 = "7";
            public const string c_s8 = "8";
            public const string c_s9 = "9";
            public const string c_s10 = "10";
        }

        /// <summary>
        /// For Code Category 777 - Affected Movements
        /// </summary>
        public struct Category777_AffectedMovements
        {
            public const string c_sAbduction = "ABDUCTION";
            public const string c_sAdduction = "ADDUCTION";
            public const string c_sFlexion = "FLEXION";
            public const string c_sExtension = "EXTENSION";
        }

        /// <summary>
        /// For Code Category 778 - Side of Body
        /// </summary>
        public struct Category778_SideofBody
        {
            /// <summary>
            /// Side codes are single letters; B for both also means batch in
            /// Category714_ReportSubmissionChannel.
            /// </summary>
            public const string c_sLeft = "L";
            public const string c_sRight = "R";
            public const string c_sBoth = "B";
        }

        /// <summary>
        /// For Code Category 780 - Date Range
        /// </summary>
        public struct Category780_DateRange
        {
            /// <summary>
            /// Preset range codes are text labels, not numbers of days; CUSTOM here differs from
            /// Category708's CUST and Category784's CTM.
            /// </summary>
            public const string c_s15Days = "15DAYS";
            public const string c_s30Days = "30DAYS";
            public const string c_s6Months = "6MONTHS";
            public const string c_s1Year = "1YEAR";
            public const string c_sCustom = "CUSTOM";
        }

        /// <summary>
        /// For Code Category 781 - Yes/No/NA Responses
        /// </summary>
        public struct Category781_YesNoNaResponses
        {
            /// <summary>
            /// Spelled out as YES, NO and NA, unlike the single-letter Y and N of Category710,
            /// Category711 and Category84, so values from those categories never equal these.
            /// </summary>
            public const string c_sYes = "YES";
            public const string c_sNo = "NO";
            public const string c_sNa = "NA";
        }

        /// <summary>
        /// For Code Category 782 - Consultation Letter Format
        /// </summary>
        public struct Category782_ConsultationLetterFormat
        {
            public const string c_sAttch = "ATTCH";
            public const string c_sText = "TEXT";
        }

        /// <summary>
        /// For Code Category 783 - Attachment Indicator
        /// </summary>
        public struct Category783_AttachmentIndicator
        {
            /// <summary>
            /// Indicator letters overlap other categories: M also marks manual processing in
            /// Category705_ReportStatus, and F is failed validation in
            /// Category816_ReportSystemStatus.
            /// </summary>
            public const string c_sFailed = "F";
            public const string c_sManualProcessed = "M";
            public const string c_sNotProcessed = "N";
            public const string c_sProcessed = "P";
        }

        /// <summary>
        /// For Code Category 784 - Shift Cycle Type
        /// </summary>
        public struct Category784_ShiftCycleType
        {
            public const string c_sStandard = "STD";
            public const string c_sCustom = "CTM";
            public const string c_sNonRepeating = "NRPT";
        }

        /// <summary>
        /// For Code Category 785 - OIS and FAMILY PHYSICIAN
        /// </summary>
        public struct Category785_OISFamilyPhysician
        {
            public const string c_sOIS = "OIS";
            public const string c_sFamilyPhysiciean = "FAMILY";
        }

        /// <summary>
        /// For Code Category 786 - NOTIFICATION TYPE
        /// </summary>
        public struct Category786_NotificationTypes
        {
            public const string c_sPinkCopyEmail = "PKEMAIL";
        }

        /// <summary>
        /// For Code Category 788 - Report Conversion Status
        /// </summary>
        public struct Category788_ReportConversionStatus
        {
            /// <summary>
            /// CNVRTBSC: Converted Copy
            /// </summary>
            public const string c_sConvertedCopy = "CNVRTBSC";
            /// <summary>
            /// CNVRTXML: Converted Xml
            /// </summary>
            public const string c_sConvertedXml = "CNVRTXML";
        }

        /// <summary>
        /// For Code Category 789 - Attachment Type for C050E
        /// </summary>
        public struct Category789_AttachmentTypeForc050E
        {
            /// <summary>
            /// Holds the same CONSULT value as Category795_AttachmentTypeForC568.c_sCOSP under the
            /// same member name; the two are separate constants.
            /// </summary>
            public const string c_sCOSP = "CONSULT";
        }

        /// <summary>
        /// For Code Category 795 - Attachment Type for C568
        /// </summary>
        public struct Category795_AttachmentTypeForC568
        {
            public const string c_sCOSP = "CONSULT";
        }

        /// <summary>
        /// For Code Category 800 - Attachment Type for C040
        /// </summary>
        public struct Category800_AttachmentTypeForC040
        {
            /// <summary>
            /// C139 and the other C-numbered values are attachment types, not form ids; none of
            /// them appears in Category700_FormId.
            /// </summary>
            public const string c_sC139 = "C139";
            public const string c_sC394 = "C394";
            public const string c_sC545 = "C545";
            public const string c_sC606 = "C606";
            public const string c_sC697 = "C697";
            public const string c_sC709 = "C709";
            public const string c_sC966 = "C966";
            public const string c_sEarn = "EARN";
            public const string c_sModifiedWork = "MODWK";
            public const string c_sNotice = "NOTICE";
            public const string c_sOther = "OTHER";
            public const string c_sWorkerReport = "WKRRPT";
        }

        /// <summary>
        /// For Code Category 801 - Attachment Type for C040E
        /// </summary>
        public struct Category801_AttachmentTypeForC040E
        {
            /// <summary>
            /// Declares the same twelve member names with the same values as
            /// Category800_AttachmentTypeForC040, and a change to one struct does not carry over to
            /// the other.
            /// </summary>
            public const string c_sC139 = "C139";
            public const string c_sC394 = "C394";
            public const string c_sC545 = "C545";
            public const string c_sC606 = "C606";
            public const string c_sC697 = "C697";
            public const string c_sC709 = "C709";
            public const string c_sC966 = "C966";
            public const string c_sEarn = "EARN";
            public const string c_sModifiedWork = "MODWK";
            public const string c_sNotice = "NOTICE";
            public const string c_sOther = "OTHER";
            public const string c_sWorkerReport = "WKRRPT";
        }

        /// <summary>
        /// For Code Category 802 - Attachment Type for C060
        /// </summary>
        public struct Category802_AttachmentTypeForC060
        {
            /// <summary>
            /// Only C504, L054 and OTHER are defined for C060 attachments; OTHER is the same string
            /// as in the C040 and C040E attachment types.
            /// </summary>
            public const string c_sC504 = "C504";
            public const string c_sL054 = "L054";
            public const string c_sOther = "OTHER";
        }

        /// <summary>
        /// For Code Category 803 - SortColumn
        /// </summary>
        public struct Category803_SortColumn
        {
            /// <summary>
            /// Each sort column value is a single code of at most eight characters, one per
            /// sortable field.
            /// </summary>
            public const string c_sBillingNumber = "BILLING";
            public const string c_sCliamNumber = "CLMNO";
            public const string c_sDisbursementNumber = "DISBRSMT";
            public const string c_sDateOfService = "DTSERV";
            public const string c_sPaymentStatus = "PAYSTS";
            public const string c_sPersonalHealthNumber = "PHN";
            public const string c_sTransactionNumber = "TRNSNO";
            public const string c_sWorker = "WRKER";
        }

        /// <summary>
        /// For Code Category 804 - Duration
        /// </summary>
        public struct Category804_Duration
        {
            public const string c_s1Week = "1WEEK";
            public const string c_s4Weeks = "4WEEKS";
        }

        /// <summary>
        /// For Code Category 805 - Search by date
        /// </summary>
        public struct Category805_SearchByDate
        {
            /// <summary>
            /// All four codes end in DATE, so an EndsWith("DATE") test matches every one and cannot
            /// pick out a field.
            /// </summary>
            public const string c_sDateOfAccident = "ACCDATE";
            public const string c_sReportCreationDate = "CRDATE";
            public const string c_sDateOfInjury = "INJDATE";
            public const string c_sReportSubmissionDate = "SUBDATE";
        }

        /// <summary>
        /// For Code Category 806 - MMR Types for C050E
        /// </summary>
        public struct Category806_MMRTypesC050E
        {
            /// <summary>
            /// Holds the five imaging values of Category769_ImagingTypes plus ORTHO, NEURO, PLASTIC
            /// and EMG.
            /// </summary>
            public const string c_sOrtho = "ORTHO";
            public const string c_sNeuro = "NEURO";
            public const string c_sPlastic = "PLASTIC";
            public const string c_sXray = "XRAY";
            public const string c_sUltra = "ULTRA";
            public const string c_sCt = "CT";
            public const string c_sMri = "MRI";
            public const string c_sEmg = "EMG";
            public const string c_sOther = "OTHER";
        }

        /// <summary>
        /// For Code Category 816 - Report System Status
        /// </summary>
        public struct Category816_ReportSystemStatus
        {
            public const string c_sFailedValidation = "F";
            public const string c_sReadyForIntegration = "R";
            public const string c_sIntegrationComplete = "I";
            public const string c_sAssociatedReport = "A";
            public const string c_sDistributionComplete = "D";
            public const string c_sReadyForRequeueIntegration = "Q";
            public const string c_sRequeueIntegrationComplete = "QI";
            public const string c_sRequeueDistributionComplete = "QD";
        }

        /// <summary>
        /// For Code Category 818 - Notification Status
        /// </summary>
        public struct Category818_NotificationStatus
        {
            /// <summary>
            /// R is ready here and ready for integration in Category816_ReportSystemStatus; C is
            /// complete here and in Category705_ReportStatus.
            /// </summary>
            public const string c_sComplete = "C";
            public const string c_sReady = "R";
        }

        /// <summary>
        /// For Code Category 819 - Distribution Control
        /// </summary>
        public struct Category819_DistributionControl
        {
            /// <summary>
            /// AtchMnByPs is mixed case, so only an exact-case match finds it under default string
            /// equality.
            /// </summary>
            public const string c_sAtchMnByPs = "AtchMnByPs";
        }

        /// <summary>
        /// For Code Category 97 - Client Status
        /// </summary>
        public struct Category97_ClientStatus
        {
            public const string c_sDuplicate = "DU";
        }

        /// <summary>
        /// Holds the same two strings as Category788_ReportConversionStatus, under member names
        /// that repeat the values. The structs are not linked, so editing one leaves the other
        /// unchanged.
        /// </summary>
        public struct Report_ConversionCode
        {
            public const string c_sCNVRTXML = "CNVRTXML";
            public const string c_sCNVRTBSC = "CNVRTBSC";
        }

        /// <summary>
        /// For Code Category 84 - Response
        /// </summary>
        public struct Category84_Response
        {
            public const string c_sResponseYes = "Y";
            public const string c_sResponseNo = "N";
        }

        /// <summary>
        /// For Code Category 133 - ChargingStatus
        /// </summary>
        public struct Category133_ChargingStatus
        {
            /// <summary>
            /// ACT: Active
            /// </summary>
            public const string c_sActive = "ACT";
            /// <summary>
            /// FRC: Forced Employer Account
            /// </summary>
            public const string c_sForcedEmployerAccount = "FRC";
        }

        /// <summary>
        /// For Code Category 104 - InjuryDecision
        /// </summary>
        public struct Category104_InjuryDecision
        {
            /// <summary>
            /// ACC: Accepted
            /// </summary>
            public const string c_sAccepted = "ACC";
            /// <summary>
            /// PEND: Pending
            /// </summary>
            public const string c_sPending = "PEND";
            /// <summary>
            /// DEN: Not Accepted
            /// </summary>
            public const string c_sNotAccepted = "DEN";
        }

        /// <summary>
        /// For Code Category 107 - ClaimStatus
        /// </summary>
        public struct Category107_ClaimStatus
        {
            /// <summary>
            /// D: Not Accepted
            /// </summary>
            /// <remarks>
            /// Refer to CCCC_CodeCategory WHERE code_category_id = 107
            /// </remarks>
            public const string c_sNotAccepted = "D";
        }
    }
}
