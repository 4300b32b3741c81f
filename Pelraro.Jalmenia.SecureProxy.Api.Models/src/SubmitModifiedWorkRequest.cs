/*
 * Submits the chosen modified work options together with a separate free-text option string.
 */
using System.Collections.Generic;


namespace Pelraro.Jalmenia.SecureProxy.Api.Models
{
    public class SubmitModifiedWorkRequest
    {
        public List<ModifiedWorkOption> ModifiedWorkOptions { get; set; }
        public string OtherModifiedWorkOption { get; set; }
    }
}
