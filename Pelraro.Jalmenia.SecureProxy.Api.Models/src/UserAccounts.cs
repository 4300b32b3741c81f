using System.Collections.Generic;

namespace Pelraro.Jalmenia.SecureProxy.Api.Models
{
    /// <summary>
    /// User accounts entity consists of list of user accounts.
    /// </summary>
    public class UserAccounts : List<UserAccount>
    {
    }
}
