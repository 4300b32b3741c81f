namespace Pelraro.Jalmenia.Common.CodeDecode
{
    ///<summary>
    /// Class to hold constants for the CodeCategory.
    ///</summary>
    public static class CodeCategoryConstants
    {
        ///<summary>
        /// ParticipantRole constant.
        ///</summary>
        public const int ParticipantRole = 21;

        ///<summary>
        /// ProvinceStateList constant.
        ///</summary>
        public const int ProvinceStateList = 23;

        ///<summary>
        /// CountryList constant.
        ///</summary>
        public const int CountryList = 36;

        ///<summary>
        /// ClaimType constant.
        ///</summary>
        public const int ClaimType = 46;

        ///<summary>
        /// Gender constant.
        ///</summary>
        public const int Gender = 51;

        ///<summary>
        /// ClaimEntitlementDecision constant.
        ///</summary>
        public const int ClaimEntitlementDecision = 107;

        ///<summary>
        /// TopNop constant.
        ///</summary>
        public const int TopNop = 137;

        ///<summary>
        /// ProvinceTerritoryList constant.
        ///</summary>
        public const int ProvinceTerritoryList = 140;

        ///<summary>
        /// IndustryCodes constant.
        ///</summary>
        public const int IndustryCodes = 167;

        ///<summary>
        /// ContractNumbers constant.
        ///</summary>
        public const int ContractNumbers = 172;

        ///<summary>
        /// ReportType constant.
        ///</summary>
        public const int ReportType = 195;

        ///<summary>
        /// CountryCodeNumeric constant.
        ///</summary>
        public const int CountryCodeNumeric = 208;

        ///<summary>
        /// RtwProvider constant.
        ///</summary>
        public const int RtwProvider = 530;

        ///<summary>
        /// RtwReferralFormType constant.
        ///</summary>
        public const int RtwReferralFormType = 537;

        ///<summary>
        /// RtwReferralRoleFilter constant.
        ///</summary>
        public const int RtwReferralRoleFilter = 538;

        ///<summary>
        /// FormId constant.
        ///</summary>
        public const int FormId = 700;

        ///<summary>
        /// FormGroup constant.
        ///</summary>
        public const int FormGroup = 701;

        ///<summary>
        /// HlthPrvdrRoles constant.
        ///</summary>
        public const int HlthPrvdrRoles = 702;

        ///<summary>
        /// RptSubType constant.
        ///</summary>
        public const int RptSubType = 703;

        ///<summary>
        /// ReportStatus constant.
        ///</summary>
        public const int ReportStatus = 705;

        ///<summary>
        /// NatureOfInjury constant.
        ///</summary>
        public const int NatureOfInjury = 706;

        ///<summary>
        /// PartOfBody constant.
        ///</summary>
        public const int PartOfBody = 707;

        ///<summary>
        /// SearchCriteriaGroups constant.
        ///</summary>
        public const int SearchCriteriaGroups = 708;

        ///<summary>
        /// ContactTitle constant.
        ///</summary>
        public const int ContactTitle = 709;

        ///<summary>
        /// YesNoCode constant.
        ///</summary>
        public const int YesNoCode = 710;

        ///<summary>
        /// YesNoUnknownResponses constant.
        ///</summary>
        public const int YesNoUnknownResponses = 711;

        ///<summary>
        /// AmPmResponses constant.
        ///</summary>
        public const int AmPmResponses = 713;

        ///<summary>
        /// ReportSubmissionChannel constant.
        ///</summary>
        public const int ReportSubmissionChannel = 714;

        ///<summary>
        /// EarningInfoType constant.
        ///</summary>
        public const int EarningInfoType = 716;

        ///<summary>
        /// RateOfPayFrequency constant.
        ///</summary>
        public const int RateOfPayFrequency = 717;

        ///<summary>
        /// TypeOfWorkPermanency constant.
        ///</summary>
        public const int TypeOfWorkPermanency = 719;

        ///<summary>
        /// PermanentTypeOfWork constant.
        ///</summary>
        public const int PermanentTypeOfWork = 720;

        ///<summary>
        /// NonPermanentTypeofWork constant.
        ///</summary>
        public const int NonPermanentTypeofWork = 721;

        ///<summary>
        /// OtherTypeofWork constant.
        ///</summary>
        public const int OtherTypeofWork = 722;

        ///<summary>
        /// TemporaryWorkTime constant.
        ///</summary>
        public const int TemporaryWorkTime = 723;

        ///<summary>
        /// TempWorkEmpTimeframe constant.
        ///</summary>
        public const int TempWorkEmpTimeframe = 724;

        ///<summary>
        /// NumberofReportAttach constant.
        ///</summary>
        public const int NumberofReportAttach = 725;

        ///<summary>
        /// MaxReportAttachmentSize constant.
        ///</summary>
        public const int MaxReportAttachmentSize = 726;

        ///<summary>
        /// OnlineProcessing constant.
        ///</summary>
        public const int OnlineProcessing = 728;

        ///<summary>
        /// ContractIdWhiteList constant.
        ///</summary>
        public const int ContractIdWhiteList = 729;

        ///<summary>
        /// PaymentStatus constant.
        ///</summary>
        public const int PaymentStatus = 730;

        ///<summary>
        /// Location constant.
        ///</summary>
        public const int Location = 732;

        ///<summary>
        /// EmplDischargeStatus constant.
        ///</summary>
        public const int EmplDischargeStatus = 733;

        ///<summary>
        /// ClientAttitude constant.
        ///</summary>
        public const int ClientAttitude = 734;

        ///<summary>
        /// SkillCode constant.
        ///</summary>
        public const int SkillCode = 735;

        ///<summary>
        /// HealthServiceCodeInv constant.
        ///</summary>
        public const int HealthServiceCodeInv = 736;

        ///<summary>
        /// HealthServiceCodeSun constant.
        ///</summary>
        public const int HealthServiceCodeSun = 737;

        ///<summary>
        /// ReportFormat constant.
        ///</summary>
        public const int ReportFormat = 742;

        ///<summary>
        /// IntMatchClmAgeThres constant.
        ///</summary>
        public const int IntMatchClmAgeThres = 745;

        ///<summary>
        /// IntegrationLevel constant.
        ///</summary>
        public const int IntegrationLevel = 746;

        ///<summary>
        /// IntegrationControl constant.
        ///</summary>
        public const int IntegrationControl = 747;

        ///<summary>
        /// DuplicateBatch constant.
        ///</summary>
        public const int DuplicateBatch = 748;

        ///<summary>
        /// ClaimantAddrUpdateBlock constant.
        ///</summary>
        public const int ClaimantAddrUpdateBlock = 749;

        ///<summary>
        /// ServiceCodeBlacklist constant.
        ///</summary>
        public const int ServiceCodeBlacklist = 750;

        ///<summary>
        /// AgeOfDoA constant.
        ///</summary>
        public const int AgeOfDoA = 751;

        ///<summary>
        /// IntDoAFuzzyPeriod constant.
        ///</summary>
        public const int IntDoAFuzzyPeriod = 752;

        ///<summary>
        /// ComponentStatuses constant.
        ///</summary>
        public const int ComponentStatuses = 753;

        ///<summary>
        /// DominateHand constant.
        ///</summary>
        public const int DominateHand = 756;

        ///<summary>
        /// MrcStrengthScale constant.
        ///</summary>
        public const int MrcStrengthScale = 757;

        ///<summary>
        /// PainScale constant.
        ///</summary>
        public const int PainScale = 758;

        ///<summary>
        /// AbleUnable constant.
        ///</summary>
        public const int AbleUnable = 760;

        ///<summary>
        /// WorkRestrictionDetail constant.
        ///</summary>
        public const int WorkRestrictionDetail = 761;

        ///<summary>
        /// DateUnknown constant.
        ///</summary>
        public const int DateUnknown = 762;

        ///<summary>
        /// Grasping constant.
        ///</summary>
        public const int Grasping = 763;

        ///<summary>
        /// WeightCategories constant.
        ///</summary>
        public const int WeightCategories = 764;

        ///<summary>
        /// Restricted constant.
        ///</summary>
        public const int Restricted = 765;

        ///<summary>
        /// WorkFit constant.
        ///</summary>
        public const int WorkFit = 766;

        ///<summary>
        /// WorkLevel constant.
        ///</summary>
        public const int WorkLevel = 767;

        ///<summary>
        /// TreatmentCategory constant.
        ///</summary>
        public const int TreatmentCategory = 768;

        ///<summary>
        /// TreatmentType constant.
        ///</summary>
        public const int TreatmentType = 769;

        ///<summary>
        /// PermanentRestrictions constant.
        ///</summary>
        public const int PermanentRestrictions = 770;

        ///<summary>
        /// ModifiedDuties constant.
        ///</summary>
        public const int ModifiedDuties = 771;

        ///<summary>
        /// RegularPartialPay constant.
        ///</summary>
        public const int RegularPartialPay = 773;

        ///<summary>
        /// FunctionLevel constant.
        ///</summary>
        public const int FunctionLevel = 774;

        ///<summary>
        /// CompensationTypes constant.
        ///</summary>
        public const int CompensationTypes = 775;

        ///<summary>
        /// AffectedMovementPatterns constant.
        ///</summary>
        public const int AffectedMovementPatterns = 777;

        ///<summary>
        /// SideofBody constant.
        ///</summary>
        public const int SideofBody = 778;

        ///<summary>
        /// DateRange constant.
        ///</summary>
        public const int DateRange = 780;

        ///<summary>
        /// YesNoNaResponses constant.
        ///</summary>
        public const int YesNoNaResponses = 781;

        ///<summary>
        /// ConsultationLetterFormat constant.
        ///</summary>
        public const int ConsultationLetterFormat = 782;

        ///<summary>
        /// AttachmentIndicator constant.
        ///</summary>
        public const int AttachmentIndicator = 783;

        ///<summary>
        /// ShiftCycleType constant.
        ///</summary>
        public const int ShiftCycleType = 784;

        ///<summary>
        /// OisFamilyPhysician constant.
        ///</summary>
        public const int OisFamilyPhysician = 785;

        ///<summary>
        /// NotificationTypes constant.
        ///</summary>
        public const int NotificationTypes = 786;

        ///<summary>
        /// NotificationBlackList constant.
        ///</summary>
        public const int NotificationBlackList = 787;

        ///<summary>
        /// ReportConversionStatus constant.
        ///</summary>
        public const int ReportConversionStatus = 788;

        ///<summary>
        /// AttachmentTypeForC050E constant.
        ///</summary>
        public const int AttachmentTypeForC050E = 789;

        ///<summary>
        /// AttachmentTypeForC050S constant.
        ///</summary>
        public const int AttachmentTypeForC050S = 791;

        ///<summary>
        /// AttachmentTypeForC151 constant.
        ///</summary>
        public const int AttachmentTypeForC151 = 792;

        ///<summary>
        /// AttachmentTypeForC151S constant.
        ///</summary>
        public const int AttachmentTypeForC151S = 794;

        ///<summary>
        /// AttachmentTypeForC568A constant.
        ///</summary>
        public const int AttachmentTypeForC568A = 795;

        ///<summary>
        /// AttachmentTypeForC533 constant.
        ///</summary>
        public const int AttachmentTypeForC533 = 796;

        ///<summary>
        /// AttachmentTypeForC534 constant.
        ///</summary>
        public const int AttachmentTypeForC534 = 797;

        ///<summary>
        /// AttachmentTypeForC056 constant.
        ///</summary>
        public const int AttachmentTypeForC056 = 798;

        ///<summary>
        /// AttachmentTypeForC352 constant.
        ///</summary>
        public const int AttachmentTypeForC352 = 799;

        ///<summary>
        /// AttachmentTypeForC040 constant.
        ///</summary>
        public const int AttachmentTypeForC040 = 800;

        ///<summary>
        /// AttachmentTypeForC040E constant.
        ///</summary>
        public const int AttachmentTypeForC040E = 801;

        ///<summary>
        /// AttachmentTypeForC060 constant.
        ///</summary>
        public const int AttachmentTypeForC060 = 802;

        ///<summary>
        /// SortOptions constant.
        ///</summary>
        public const int SortOptions = 803;

        ///<summary>
        /// WosSearchDuration constant.
        ///</summary>
        public const int WosSearchDuration = 804;

        ///<summary>
        /// Searchbydateoptions constant.
        ///</summary>
        public const int Searchbydateoptions = 805;

        ///<summary>
        /// ConRefInvTypeC050E constant.
        ///</summary>
        public const int ConRefInvTypeC050E = 806;

        ///<summary>
        /// ConRefInvTypeC050S constant.
        ///</summary>
        public const int ConRefInvTypeC050S = 807;

        ///<summary>
        /// ConRefInvTypeC151 constant.
        ///</summary>
        public const int ConRefInvTypeC151 = 809;

        ///<summary>
        /// ConRefInvTypeC151S constant.
        ///</summary>
        public const int ConRefInvTypeC151S = 810;

        ///<summary>
        /// ConRefInvTypeC533 constant.
        ///</summary>
        public const int ConRefInvTypeC533 = 812;

        ///<summary>
        /// ConRefInvTypeC534 constant.
        ///</summary>
        public const int ConRefInvTypeC534 = 813;

        ///<summary>
        /// ConRefInvTypeC056 constant.
        ///</summary>
        public const int ConRefInvTypeC056 = 814;

        ///<summary>
        /// ConRefInvTypeC352 constant.
        ///</summary>
        public const int ConRefInvTypeC352 = 815;

        ///<summary>
        /// ReportSystemStatus constant.
        ///</summary>
        public const int ReportSystemStatus = 816;

        ///<summary>
        /// EssSecSrvOutgMsgs constant.
        ///</summary>
        public const int EssSecSrvOutgMsgs = 817;

        ///<summary>
        /// NotificationStatus constant.
        ///</summary>
        public const int NotificationStatus = 818;

        ///<summary>
        /// DistributionControl constant.
        ///</summary>
        public const int DistributionControl = 819;

        ///<summary>
        /// AttachmentTypeForC568 constant.
        ///</summary>
        public const int AttachmentTypeForC568 = 821;

        ///<summary>
        /// HealthServiceCodeInvMedSup constant.
        ///</summary>
        public const int HealthServiceCodeInvMedSup = 822;

        ///<summary>
        /// MmrComplexModWhiteList constant.
        ///</summary>
        public const int MmrComplexModWhiteList = 823;

        ///<summary>
        /// RrServiceCodeBlackList constant.
        ///</summary>
        public const int RrServiceCodeBlackList = 824;
    }
}
