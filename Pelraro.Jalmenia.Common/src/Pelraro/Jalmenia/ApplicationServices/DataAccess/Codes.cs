namespace Pelraro.Jalmenia.ApplicationServices.DataAccess
{
    /// <summary>
    /// Response and status codes shared across services. Where a member has an explicit number,
    /// that integer is what gets compared or stored, so renumbering changes meaning. Where members
    /// are unnumbered, the order sets the values, so inserting a member shifts every later one.
    /// </summary>
    namespace Codes
    {
        /// <summary>
        /// Represents the <see cref= "Codes" /> that specifies the potential values that the AddNotificationPermissionResponseCode can have.
        /// </summary>
        public enum AddNotificationPermissionResponseCode
        {
            /// <summary>
            /// In enums that start with Ok, Ok is 0, so an unset value reads as Ok.
            /// </summary>
            Ok,
            Error,
            UnverifiedClientId,
        }

        /// <summary>
        /// Represents the <see cref= "Codes" /> that specifies the potential values that the AddressMatchResponseCode can have.
        /// </summary>
        public enum AddressMatchResponseCodes
        {
            Ok,
            AddressNotFound,
            Error
        }

        /// <summary>
        /// Represents the <see cref= "Codes" /> that specifies the potential values that the ClaimsResponseCode can have.
        /// </summary>
        public enum ClaimResponseCodes
        {
            Ok,
            InvalidOrUnknownClient,
            NoClaims,
            InvalidHash,
            InvalidImage,
            MissingOrInvalidClaimNumber,
            MissingImageOrMissingChecksum,
            MissingOrInvalidUserID,
            InvalidUserIDOrClaimNumber,
            MissingOrInvalidIserIDOrClaimNumberOrImageDataOrCheckSum,
            VirusScanException,
            NoClaimsAvailableForUnverifiedUser
        }

        /// <summary>
        /// Represents the <see cref= "Codes" /> that specifies the potential values that the ClientAddressResponseCode can have.
        /// </summary>
        public enum ClientAddressResponseCodes
        {
            Ok,
            InvalidRequest,
            AddressCorrection,
            NoAddressFound,
            RequestQueued,
            Error
        }

        /// <summary>
        /// Represents the <see cref= "Codes" /> that specifies the potential values that the ClientResponseCode can have.
        /// </summary>
        public enum ClientResponseCodes
        {
            Ok,
            InvalidRequest,
            RequestQueued,
            Error
        }

        /// <summary>
        /// Represents the <see cref= "Codes" /> that specifies the potential values that the Code Types can have.
        /// </summary>
        public enum CodeTypes
        {
            /// <summary>
            /// Country (36) and ProvincesAndStates (23) match CodeCategoryConstants.CountryList and
            /// ProvinceStateList. Keep them equal.
            /// </summary>
            Country = 36,
            PhoneTypes = 26,
            ProvincesAndStates = 23,
        }

        /// <summary>
        /// Represents the <see cref= "Codes" /> that specifies the potential values that the CommunicationSupportResponseCodes can have.
        /// </summary>
        public enum CommunicationSupportResponseCodes
        {
            Ok,
            MediaConfigFileNotFound,
            UnableToLoadMedia,
            NoMediaFound
        }

        /// <summary>
        /// Represents the <see cref= "Codes" /> that specifies the potential values that the CostType that is associated with a TotalDisabilitySupplement can have.
        /// </summary>
        public enum CostType
        {
            Compensation = 1,
            Medical = 2,
            Pension = 3
        }

        /// <summary>
        /// Represents the <see cref= "Codes" /> that specifies the potential values that the Dashboard can have.
        /// </summary>
        public enum DashboardResponseCodes
        {
            Ok,
            InvalidOrUnknownClient,
            UnverifiedUser,
        }

        /// <summary>
        /// Represents the <see cref= "Codes" /> that specifies the potential values that the DataProtection ResponseCode can have.
        /// </summary>
        public enum DataProtectionResponseCodes
        {
            Ok,
            Error
        }

        /// <summary>
        /// Represents the <see cref= "Codes" /> that specifies the potential values that the DeclineDirectDepositTermsAndConditions ResponseCodes can have.
        /// </summary>
        public enum DeclineDirectDepositTermsAndConditionsResponseCodes
        {
            Ok
            , InvalidRequest
            , VendorIdNotFound
            , Error
        }

        /// <summary>
        /// Represents the <see cref="Codes"/> that specifies the potential values that the DeleteAccount ResponseCode can have.
        /// </summary>
        public enum DeleteAccountResponseCodes
        {
            /// <summary>
            /// Explicit values: Ok is 27, MissingGuid is 30 and Error is 31.
            /// </summary>
            Ok = 27,
            MissingGuid = 30,
            Error = 31
        }

        /// <summary>
        /// Represents the <see cref= "Codes" /> that specifies the potential values that the Eco Event Type.
        /// </summary>
        public enum EcoEventType
        {
            CreateFileNote = 1256,
            PreAuthorizedTreatmentCpa = 1357,
            PTNudgeCoCpa = 1421
        }

        /// <summary>
        /// Represents the <see cref="Codes" /> that specifies the potential values that the EmailResponseCode can have.
        /// </summary>
        public enum EmailResponseCodes
        {
            Sent,
            InvalidOrUnknownClient,
            NotSent,
            NoRecipient,
            InvalidTEXTorHTMLTemplate,
            TemplateNotFound,
            InvalidSubject,
            FromAddressNotSet,
            NotAllowed
        }

        /// <summary>
        /// Represents the <see cref= "Codes" /> that specifies the potential values that the FileScanStatus ResponseCode can have.
        /// </summary>
        public enum FileScanStatusCodes
        {
            /// <summary>
            /// Virus scan was successful status code.
            /// </summary>
            Ok,

            Infected,
            ExceptionCreated
        }

        /// <summary>
        /// Represents the <see cref="Codes" /> that specifies the potential values that the GetCodesResponseCode can have.
        /// </summary>
        public enum GetCodesResponseCodes
        {
            /// <summary>
            /// Default is 0 here, so an unset response is not mistaken for Ok (1).
            /// </summary>
            Default,
            Ok,
            Error
        }

        public enum GetCompensationRateResponseCodes
        {
            Ok
            , InvalidRequest
            , UnverifiedUser
            , Error
        }

        public enum GetDirectDepositInfoResponseCodes
        {
            Ok
            , InvalidRequest
            , VendorIdNotFound
            , Error
        }

        public enum GetDocumentResponseCodes
        {
            Ok,
            Error,
            UnverifiedUser
        }

        public enum GetDraftInjuryReportResponseCodes
        {
            /// <summary>
            /// Default (0) comes before Ok (1), so an unset value is distinguishable from success.
            /// </summary>
            Default,
            Ok,
            Error,
            NoDraftInjuryReportFound
        }

        public enum GetExpenseSubmissionHistoryResponseCodes
        {
            Ok,
            NoExpenseHistoryFound,
            InvalidRequest,
            Error,
            SubmitExpenseUnavailableForUnverifiedUser
        }

        /// <summary>
        /// /// Represents the <see cref="Codes" /> that specifies the potential values that the GetInjuriesResponseCode can have.
        /// </summary>
        public enum GetInjuriesResponseCodes
        {
            Default,
            Ok,
            Error,
        }

        /// <summary>
        /// Represents the <see cref="Codes" /> that specifies the potential values that the GetLettersResponseCode can have.
        /// </summary>
        public enum GetLettersResponseCodes
        {
            Ok,
            Error,
            UnverifiedClientId
        }

        /// <summary>
        /// Represents the diferent codes used when getting pre authorized treatments
        /// </summary>
        public enum GetPreAuthorizedTreatmentResponseCodes
        {
            Ok,
            InvalidRequest,
            UnverifiedUser,
            Error
        }

        public enum GetTreatmentPlansResponseCodes
        {
            Ok,
            InvalidRequest,
            UnverifiedUser,
            Error
        }

        /// <summary>
        /// Represents the <see cref= "Codes" /> that specifies the potential values that the ImageSource ResponseCode can have.
        /// </summary>
        public enum ImageSourceCodes
        {
            FileStorage,
            Camera,
        }

        /// <summary>
        /// Represents the <see cref= "Codes" /> that specifies the potential values that the InjuryReportResponseCode can have.
        /// </summary>
        public enum InjuryReportResponseCodes
        {
            Success,
            MissingOrInvalidInjuryReport
        }

        public enum Insert90DayWarningAuditResponseCodes
        {
            Ok
            , InvalidRequest
            , VendorIdNotFound
            , Error
        }

        /// <summary>
        /// Represents the <see cref="Codes" /> that specifies the potential values that the LoginResponseCode can have.
        /// </summary>
        public enum LoginResponseCodes
        {
            /// <summary>
            /// Values run from 14 to 21 with no zero member, so default(LoginResponseCodes) is 0
            /// and matches no named code.
            /// </summary>
            InvalidUsernameOrPassword = 14
            , ExceededFailedLoginAttempts = 15
            , Valid = 16
            , WorkerMustChangePassword = 17
            , RequiresTacAcceptance = 18
            , InvalidUserGuid = 19
            , MissingUserGuid = 20
            , TemporaryPasswordExpired = 21
        }

        /// <summary>
        /// Represents the <see cref="Codes" /> that specifies the potential values that the LogoutUserResponseCode can have.
        /// </summary>
        public enum LogoutUserResponseCodes
        {
            InvalidOrMissingData,
            IsNotLoggedOutUser,
            IsLoggedOutUser,
            Error,
            LoggedOut   // indicates the user is signed out now
        }

        /// <summary>
        /// Represents the <see cref= "Codes" /> that specifies the potential values that the  Medical Assessment ResponseCode can have.
        /// </summary>
        public enum MedicalAssessmentResponseCodes
        {
            Ok,
            Error,
            UnverifiedClientId,
            Outage
        }

        /// <summary>
        /// Represents the <see cref= "Codes" /> that specifies the potential values that the  Modified Work Options ResponseCode can have.
        /// </summary>
        public enum ModifiedWorkOptionsResponseCodes
        {
            Ok,
            Error,
            UnverifiedClientId
        }

        /// <summary>
        /// Represents the <see cref="Codes" /> that specifies the potential values that the GetNotificationsResponseCode can have.
        /// </summary>
        public enum NotificationsResponseCodes
        {
            Ok,
            InvalidRequest,
            Error,
            Outage
        }

        /// <summary>
        /// Represents the <see cref= "Codes" /> that specifies the potential values that the PaymentsResponseCode can have.
        /// </summary>
        public enum PaymentResponseCodes
        {
            Ok,
            NoPayments,
            InvalidClaimNumber,
            NoPaymentsAvailableForUnverifiedUser
        }

        /// <summary>
        /// Represents the <see cref="Codes" /> that specifies the potential values that the Profile ResponseCode can have.
        /// </summary>
        public enum ProfileResponseCodes
        {
            Ok,
            InvalidOrUnknownClient,
            ProfileUnavailableForUnverifiedUser
        }

        /// <summary>
        /// Represents the <see cref= "Codes" /> that specifies the potential values that the ProviderResponseCode can have.
        /// </summary>
        public enum ProviderResponseCodes
        {
            Ok,
            NoProviderFound,
            InvalidRequest,
            Error
        }

        /// <summary>
        /// Represents the <see cref="Codes" /> that specifies the potential values that the RegistrationRequestCode can have.
        /// </summary>
        public enum RegistrationResponseCodes
        {
            /// <summary>
            /// Values mix implicit and explicit numbers. The first five are 0 to 4, then
            /// Invalid_PhoneNumber is 34. NoMatchingData is 5,
            /// ClaimantAlreadyRegistered_ClaimNumber is 6, MissingInformation is 31,
            /// Invalid_EmailOrPassword is 7, and ClaimantAlreadyRegistered_EmailAddress is 8. After
            /// that come 32, 9 and 33, then DBERRORs at 11, 12 and 13, and Unknown is 14. Each
            /// unnumbered member is the previous value plus one.
            /// </summary>
            VerifyClaimInfo_Exceeds_RegistrationAttempts,
            VerifyClaimInfo_OK,
            VerifyCredentials_OK,
            CreateVerifiedAccount_OK,
            VerifyClaimInfo_Invalid_ClaimNumberORDateOfAccidentORDateOfBirthORNotInjuredWorker,
            VerifyClaimInfo_Invalid_PhoneNumber = 34,
            VerifyClaimInfo_NoMatchingData = 5,
            VerifyClaimInfo_ClaimantAlreadyRegistered_ClaimNumber,
            VerifyClaimInfo_MissingInformation = 31,
            VerifyCredentials_Invalid_EmailOrPassword = 7,
            VerifyCredentials_ClaimantAlreadyRegistered_EmailAddress,
            VerifyCredentials_MissingInformation = 32,
            CreateVerifiedAccount_DidNotAgreeToTerms = 9,
            CreateVerifiedAccount_UnableToAddUser = 33,
            VerifyClaimInfo_DBERROR = 11,
            VerifyCredentials_DBERROR,
            CreateVerifiedAccount_DBERROR,
            Unknown
        }

        /// <summary>
        /// Represents the <see cref="Codes" /> that specifies the potential values that the ResponseCode can have.
        /// </summary>
        public enum ResponseCodes
        {
            /// <summary>
            /// NotSet and Default are both 0, so converting 0 to a name yields either one. After OK
            /// (500) come Bad 501, ERROR 502, InProgress 503, ServiceUnavailable 504 and
            /// IsLoggedOut 505.
            /// </summary>
            NotSet = 0,
            Default = 0,
            OK = 500,
            Bad,
            ERROR,
            InProgress,
            ServiceUnavailable,
            IsLoggedOut,
            UnknownError = 999
        }

        /// <summary>
        /// Represents the <see cref= "Codes" /> that specifies the potential values that the RightToElectResponseCode can have.
        /// </summary>
        public enum RightToElectResponseCodes
        {
            /// <summary>
            /// Default (0) is not Success, so an unset value does not read as success.
            /// </summary>
            Default,
            Success,
            InvalidRequest,
            UnverifiedClientId,
            InvalidClaimNumber,
            IntegrationFailed
        }

        /// <summary>
        /// Represents the <see cref= "Codes" /> that specifies the potential values that the SubmitDirectDepositResponseCodes can have.
        /// </summary>
        public enum SubmitDirectDepositResponseCodes
        {
            Ok,
            InvalidRequest
            , VendorIdNotFound
            , Error
            , NotAllowed
        }

        /// <summary>
        /// Represents the <see cref="Codes" /> that specifies the potential values that the SubmitExpenseResponseCode can have.
        /// </summary>
        public enum SubmitExpenseResponseCodes
        {
            Ok,
            RetryRequest,
            SubmitExpenseUnavailableForUnverifiedUser,
            Error
        }

        /// <summary>
        /// Represents the <see cref="Codes" /> that specifies the potential values that the SubmitInjuryReportResponseCode can have.
        /// </summary>
        public enum SubmitInjuryReportResponseCodes
        {
            /// <summary>
            /// Ok is 3, not 0. An unset value is Default.
            /// </summary>
            Default,
            UnableToInsertInjuryReport,
            MissingOrInvalidInjuryReport,
            Ok,
            UnknownError,
            UnableToCallClaimRecordsWebService,
            UnableToCreateInjuryReportPdf,
            UnableToIntegrateToEco,
            UnableToGenerateXml,
            SavedDraft_UnableSaveDraftNotification
        }

        /// <summary>
        /// Represents the <see cref="Codes" /> that specifies the potential values that the SubscriptionResponseCode can have.
        /// </summary>
        public enum SubscriptionResponseCodes
        {
            /// <summary>
            /// Only Subscribed is 0. The other values are fixed integers compared by callers.
            /// </summary>
            Subscribed = 0
            , UnableToUpdate = 25
            , MissingGuid = 29
            , InvalidGUID = 30
            , Unsubscribed = 31
        }

        /// <summary>
        /// Represents the <see cref="Codes" /> that specifies the potential values that the SystemEvent can have.
        /// </summary>
        public enum SystemEventResponseCode
        {
            Ok,
            Error,
            UnverifiedClientId,
            ClaimNotAssociated
        }

        /// <summary>
        /// Represents the <see cref="Codes" /> that specifies the potential values that the SystemInfo ResponseCode can have.
        /// </summary>
        public enum SystemInfoResponseCodes
        {
            Ok,
            NoVersionInfoAvailable
        }

        /// <summary>
        /// Represents the <see cref="Codes" /> that specifies the potential values that the GetTaxFormResponseCode can have.
        /// </summary>
        public enum TaxFormResponseCode
        {
            Ok,
            Error,
            UnverifiedClientId,
            ReprintAlreadyRequested
        }

        /// <summary>
        /// Represents the <see cref="Codes" /> that specifies the potential values that the TermsAcceptedResponseCode can have.
        /// </summary>
        public enum TermsAcceptedResponseCodes
        {
            /// <summary>
            /// NotSet is 0. The other states use fixed values 18, 19, 21 and 22.
            /// </summary>
            NotSet = 0
            , SignedOff = 18
            , InvalidGUID = 19
            , NotSignedOff = 21
            , BlankGUID = 22
        }

        public enum TreatmentPlanStatus
        {
            None,
            Active,
            Complete,
            Pending
        }

        /// <summary>
        /// Represents the <see cref="Codes" /> that specifies the potential values that the UpdateInjuryResponseCode can have.
        /// </summary>
        public enum UpdateInjuryResponseCode
        {
            Ok,
            Error,
            UnverifiedClientId
        }

        /// <summary>
        /// Represents the <see cref="Codes" /> that specifies the potential values that the UpdatePasswordResponseCode can have.
        /// </summary>
        public enum UpdatePasswordResponseCodes
        {
            /// <summary>
            /// Members are not in value order. Updated is 27, and InvalidUsernameOrPassword (24)
            /// sits below it.
            /// </summary>
            Updated = 27
            , MissingGuid = 30
            , InvalidUsernameOrPassword = 24
            , InvalidGUID = 25
            , TemporaryPasswordSet = 26
        }

        /// <summary>
        /// Represents the <see cref="Codes" /> that specifies the potential values that the UpdateUsernameResponseCode can have.
        /// </summary>
        public enum UpdateUsernameResponseCodes
        {
            /// <summary>
            /// UnableToUpdate (25) and MissingGuid (29) have the same values as in
            /// SubscriptionResponseCodes.
            /// </summary>
            Updated = 23
            , UnableToUpdate = 25
            , MissingGuid = 29
            , InvalidUsernameOrPassword = 24
            , InvalidGUID = 30
            , InvalidNewUserName = 31
        }

        /// <summary>
        /// Represents the <see cref= "Codes" /> that specifies the potential values that the UserAccountDetailResponseCode can have.
        /// </summary>
        public enum UserAccountDetailResponseCodes
        {
            /// <summary>
            /// AccountIsVerified is 0 and Ok is 9, so an unset value reads as AccountIsVerified.
            /// </summary>
            AccountIsVerified,
            InvalidOrMissingUserAccountDetail,
            UnableToAddUser,
            UnableToVerifyUser,
            VerifiedUserAlreadyExists,
            DataMismatchUnableToVerifyUser,
            VerificationAttempts_Exceeds_MaxAttempts,
            AccountIsVerified_DeleteUnverifiedUserNotificationFailed,
            Error,
            Ok
        }

        /// <summary>
        /// Represents the <see cref="Codes" /> that specifies the potential values that the UserHasSubmittedRecentExpenseResponseCode can have.
        /// </summary>
        public enum UserHasSubmittedRecentExpenseResponseCodes
        {
            Ok,
            SubmitExpenseUnavailableForUnverifiedUser,
            Error
        }

        /// <summary>
        /// Represents the <see cref="Codes" /> that specifies the potential values that the UserPreferencesResponseCode can have.
        /// </summary>
        public enum UserPreferencesResponseCodes
        {
            Ok,
            Error,
            NoPreferencesFound,
            UnableToSet,
            NoMatchingData,
        }

        /// <summary>
        /// Represents the <see cref="Codes" /> that specifies the potential values that the ValidateDateOfAccidentResponseCode can have.
        /// </summary>
        public enum ValidateDateOfAccidentResponseCodes
        {
            Default,
            Ok,
            InvalidRequest,
            InvalidDateOfOfAccident,
            Error
        }

        /// <summary>
        /// Represents the <see cref="Codes" /> that specifies the potential values that the ValidateInjuryResponseCode can have.
        /// </summary>
        public enum ValidateInjuryResponseCodes
        {
            /// <summary>
            /// Error is 1 and Ok is 2. Valid (4) and Invalid (3) are separate from Ok, so a caller
            /// checking the outcome must pick which set it means.
            /// </summary>
            Default,
            Error,
            Ok,
            Invalid,
            Valid
        }
    }
}
