using System.Collections.Generic;

namespace Pelraro.Jalmenia.SecureProxy.Api.Models
{
    /// <summary>
    /// Claims entity consists of list of claims.
    /// </summary>
    public class Claims : List<Claim>
    {
    }
}
