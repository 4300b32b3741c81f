using Pelraro.Jalmenia.Common.Models;

namespace Pelraro.Jalmenia.SecureProxy.Api.Models
{
    /// <summary>
    /// A video of the communication support material.
    /// </summary>
    public class Video : CommunicationSupportView
    {
    }
}
