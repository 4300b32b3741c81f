/*
 * Declares asynchronous letter reads: the latest letter date, which may be null, letters for one
 * claim or all letters, letters for the compensation-rate screen, and a document's raw bytes.
 */
using System.Diagnostics.CodeAnalysis;
using Pelraro.Jalmenia.Common.Models.Letters;
using Pelraro.Jalmenia.Common.Models.Requests;
using Pelraro.Jalmenia.Common.Models.Responses;

namespace Pelraro.Jalmenia.Mobile.Services.Interfaces
{
    public interface ILetterService
    {
        Task<DateTime?> GetLastLetterDate();
        Task<GetLettersResponse> GetLettersByClaimNumber(string claimNumber);
        Task<GetLettersResponse> GetAllLetters();
        Task<IList<Letter>> GetLettersForCompensationRateScreen();
        Task<byte[]> GetDocument(GetDocumentRequest request);
    }
}
