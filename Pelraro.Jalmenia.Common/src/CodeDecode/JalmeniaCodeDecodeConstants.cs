namespace Pelraro.Jalmenia.Common.CodeDecode
{
    /// <summary>
    /// Shared constants for code decodes for use in both NTier - Client and Server
    /// </summary>
    public static class JalmeniaCodeDecodeConstants
    {
        /// <summary>
        /// Values for category 1 in JalmeniaCodeCategoryConstants. Category 3 uses the same two codes.
        /// </summary>
        public struct Category1_RightToElect
        {
            public const string Display = "DIS";
            public const string DoNotDisplay = "NOTDIS";
        }

        /// <summary>
        /// Values for category 3. The display codes match category 1.
        /// </summary>
        public struct Category3_ContinueDraft
        {
            public const string Display = "DIS";
            public const string DoNotDisplay = "NOTDIS";
        }
    }
}
