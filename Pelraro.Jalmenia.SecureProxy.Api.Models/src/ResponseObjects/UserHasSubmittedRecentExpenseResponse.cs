/*
 * Whether a recent expense exists, plus a code.
 */
namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    public class UserHasSubmittedRecentExpenseResponse : BaseResponse
    {
        public bool UserHasSubmittedRecentExpense { get; set; }

        public UserHasSubmittedRecentExpenseResponseCodes UserHasSubmittedRecentExpenseResponseCode { get; set; }

        public enum UserHasSubmittedRecentExpenseResponseCodes
        {
            /// <summary>
            /// Same names and numbers as the submit-expense codes but a separate type; Ok is zero.
            /// </summary>
            Ok,
            SubmitExpenseUnavailableForUnverifiedUser,
            Error
        }
    }
}
