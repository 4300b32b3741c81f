namespace Pelraro.Jalmenia.Common.Models.Models.InjuryReport
{
    /// <summary>
    /// Results of injury report validation.
    /// </summary>
    public class InjuryValidationMessages
    {
        /// <summary>
        /// Gets or sets the valid result for Nature Code and Part Of Body Combination.
        /// </summary>
        /// <value>
        /// The valid Nature Of Injury Nature Code and Part Of Body Combination.
        /// </value>
        public bool ValidNatureOfInjuryPartOfBodyCombination { get; set; }

        /// <summary>
        /// Gets or sets the valid result for Part Of Body That Requires Side.
        /// </summary>
        /// <value>
        /// The valid Part Of Body Requires Side.
        /// </value>
        public bool PartOfBodyRequiresSide { get; set; }
    }
}
