/*
 * Availability check response; isEcoAvailable is kept separate from the base Success flag.
 */
using Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Base;

namespace Pelraro.Jalmenia.Common.Models.Integration.EcoIntegration.Entities
{
    public class SerializableRequestIsEcoAvailableResponse : BaseEcoApiResponse
    {
        public bool isEcoAvailable { get; set; }
    }
}
