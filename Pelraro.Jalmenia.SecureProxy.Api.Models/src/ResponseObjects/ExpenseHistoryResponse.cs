using System.Collections.Generic;

namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    /// <summary>
    /// Expense history list with its own status code beside the base response code.
    /// </summary>
    public class ExpenseHistoryResponse : BaseResponse
    {
          
        public List<ExpenseHistory> ExpenseHistory { get; set; }

       
        /// <summary>
        /// Default is value zero, so an unset code is detectable and should never reach the client.
        /// </summary>
        public enum GetExpenseHistoryResponseCodes
        {
            /// <summary>
            /// This should never be returned. Orchestration layer is the only one responsible for setting non Default enums.
            /// </summary>
            Default,

            /// <summary>
            /// Success response.
            /// </summary>
            Success,

            /// <summary>
            /// No Expense History Found response.
            /// </summary>
            NoExpenseHistoryFound,

            /// <summary>
            /// Invalid request.
            /// </summary>
            InvalidRequest,

            /// <summary>
            /// Generic request error. Client should reattempt.
            /// </summary>
            Error,

            /// <summary>
            /// Submit an expense unavailable for user with unverified profile. Client should disable corresponding app functionalities.
            /// </summary>
            SubmitExpenseUnavailableForUnverifiedUser,
        }

       
        /// <summary>
        /// Check this code before using the list; it may be null or empty when no history is found
        /// or on an error.
        /// </summary>
        public GetExpenseHistoryResponseCodes GetExpenseHistoryResponseCode { get; set; }
    }
}
