using System.Collections.Generic;

namespace Pelraro.Jalmenia.SecureProxy.Api.Models.ResponseObjects
{
    /// <summary>
    /// Represents Communication Support Get Media Response.
    /// </summary>
    public class CommunicationSupportGetMediaResponse : BaseResponse
    {
        /// <summary>
        /// Gets or sets video list.
        /// </summary>
        public List<Video> Videos { get; set; }
    }
}
