namespace Pelraro.Jalmenia.SecureProxy.Api.Models
{
    /// <summary>
    /// Contains injury validation.
    /// </summary>
    public class InjuryValidationMessages
    {
        /// <summary>
        /// Gets or sets injury validation based on NOI and POB selected.
        /// </summary>
        public bool ValidNatureOfInjuryPartOfBodyCombination { get; set; }

        /// <summary>
        /// Gets or sets true if POB requires side
        /// </summary>
        public bool PartOfBodyRequiresSide { get; set; }
    }
}
