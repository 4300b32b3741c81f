/*
 * Sends contact us messages. Send takes any content object's properties, read by reflection in
 * ToEmailFields, wraps them in a ContactUsRequest and posts it through ApiService. As a result,
 * new properties on a content type go out with no change here.
 */
using System.Globalization;
using Pelraro.Jalmenia.Common.Models.Requests;
using Pelraro.Jalmenia.Mobile.Services.Interfaces;
using Pelraro.Jalmenia.SecureProxy.Api.Models;
using Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects;

namespace Pelraro.Jalmenia.Mobile.Services
{
    /// <summary>
    /// Sends the contact us messages: each content object goes as the fields of a ContactUsRequest,
    /// one field a property.
    /// </summary>
    public class EmailService : ApiService, IEmailService
    {
        public EmailService(ISystemService systemService, INetworkCancellationService networkCancellationService)
            : base(systemService, networkCancellationService)
        {
        }

        public Task<bool> SendUpdateUsEmail(UpdateUsEmailContent emailContent)
        {
            return Send("api/ContactUs/SendUpdateUsEmail", emailContent);
        }

        public Task<bool> SendTechnicalIssuesEmail(BaseEmailContent emailContent)
        {
            return Send("api/ContactUs/SendTechnicalIssuesEmail", emailContent);
        }

        /// <summary>
        /// Both public methods share this path; true only when the response code is Ok.
        /// </summary>
        private async Task<bool> Send(string route, BaseEmailContent emailContent)
        {
            var response = await PostAsync<BaseResponse>(route, new ContactUsRequest { EmailFields = ToEmailFields(emailContent) });
            return response.ResponseCode == BaseResponse.BaseResponseCode.Ok;
        }

        /// <summary>
        /// Each property by name, dates as yyyy-MM-ddTHH:mm:ss, unset ones as null.
        /// </summary>
        private static Dictionary<string, string> ToEmailFields(BaseEmailContent emailContent)
        {
            // GetProperties reads the runtime type's public properties, so an UpdateUsEmailContent
            // sends its own fields along with the base ones. Other values use the invariant
            // culture: a double 12.5 becomes "12.5" even on a device whose culture writes "12,5".
            return emailContent.GetType().GetProperties().ToDictionary(
                property => property.Name,
                property => property.GetValue(emailContent) switch
                {
                    null => null,
                    DateTime date => date.ToString("s", CultureInfo.InvariantCulture),
                    var value => Convert.ToString(value, CultureInfo.InvariantCulture),
                });
        }
    }
}
