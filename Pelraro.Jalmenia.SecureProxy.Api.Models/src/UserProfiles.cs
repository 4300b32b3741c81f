using System.Collections.Generic;

namespace Pelraro.Jalmenia.SecureProxy.Api.Models
{
    /// <summary>
    /// UserProfiles entity consists of list of user profile.
    /// </summary>
    public class UserProfiles : List<UserProfile>
    {
    }
}
