/*
 * Holds a message string that email content models such as UpdateUsEmailContent inherit.
 */
namespace Pelraro.Jalmenia.SecureProxy.Api.Models
{
    public class BaseEmailContent
    {
        public string Message { get; set; }
    }
}
