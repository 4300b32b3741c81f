/*
 * Carries the submitted expenses as ExpenseHistory items with a result code, and
 * GetFormattedResponse renders the code as a single line.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Pelraro.Jalmenia.ApplicationServices.DataAccess.Codes;
using Pelraro.Jalmenia.ApplicationServices.Responses;
using Pelraro.Jalmenia.Common.Models.Expense;

namespace Pelraro.Jalmenia.Common.Models.Responses
{
    [Serializable]
    [DataContract]
    public class GetExpenseHistoryResponse : BaseResponse
    {
        public GetExpenseHistoryResponse() : base() { }

        [DataMember]
        public List<ExpenseHistory> SubmittedExpenses { get; set; }

        /// <summary>
        /// The property name differs from its type name GetExpenseSubmissionHistoryResponseCodes,
        /// and the serialized member takes the property name.
        /// </summary>
        [DataMember]
        public GetExpenseSubmissionHistoryResponseCodes GetExpenseHistoryResponseCode { get; set; }

        public override string GetFormattedResponse()
        {
            return string.Empty + "Get Expense History Response Code: " + this.GetExpenseHistoryResponseCode.ToString() + System.Environment.NewLine;
        }
    }
}
