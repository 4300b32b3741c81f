namespace Pelraro.Jalmenia.Common.Constants
{
    /// <summary>UserProfile constants class.</summary>
    public class UserProfileConstants
    {
        /// <summary>
        /// Male
        /// </summary>
        public const string GenderMale = "M";
        /// <summary>
        /// Female
        /// </summary>
        public const string GenderFemale = "F";
        /// <summary>
        /// Non-Binary/Other
        /// </summary>
        public const string GenderOther = "X";
    }
}
