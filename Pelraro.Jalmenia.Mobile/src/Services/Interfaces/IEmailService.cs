using Pelraro.Jalmenia.SecureProxy.Api.Models;

namespace Pelraro.Jalmenia.Mobile.Services.Interfaces
{
    /// <summary>
    /// Contract for the messages the contact us pages send; the bool reports whether the message
    /// was taken.
    /// </summary>
    public interface IEmailService
    {
        Task<bool> SendUpdateUsEmail(UpdateUsEmailContent emailContent);
        Task<bool> SendTechnicalIssuesEmail(BaseEmailContent emailContent);
    }
}
