/*
 * Response holding a list of user preferences from the common models namespace, with no result
 * code.
 */
using System.Collections.Generic;
using Pelraro.Jalmenia.Common.Models;

namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    public class UserPreferencesGetUserPreferencesResponse : BaseResponse

    {
        public List<UserPreference> UserPreferences { get; set; }
    }
}
