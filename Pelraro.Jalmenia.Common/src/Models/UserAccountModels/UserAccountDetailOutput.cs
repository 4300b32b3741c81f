/*
 * Adds a full name and a mailing address to UserAccountDetail; nothing here fills them.
 */
namespace Pelraro.Jalmenia.Common.Models.UserAccountModels
{
    public class UserAccountDetailOutput:UserAccountDetail
    {   
        public string FullName { get; set; }
        public string MailingAddress { get; set; }
    }
}
