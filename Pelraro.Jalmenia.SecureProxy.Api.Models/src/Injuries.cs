using System.Collections.Generic;

namespace Pelraro.Jalmenia.SecureProxy.Api.Models
{
    /// <summary>
    /// Contains Nature of Injury List and Part of Body list
    /// </summary>
    public class Injuries
    {
        /// <summary>
        /// Gets or sets NatureofInjury List.
        /// </summary>
        public List<string> NatureOfInjuries { get; set; }

        /// <summary>
        /// Gets or sets PartofBody List.
        /// </summary>
        public List<string> PartOfBodies { get; set; }
    }
}
