namespace Pelraro.Jalmenia.Common.CodeDecode
{
    /// <summary>
    /// Shared constants for code decodes used within JALMENIA
    /// </summary>
    public static class JalmeniaCodeCategoryConstants
    {
        /// <summary>
        /// Category numbers for JALMENIA code decodes. Each value names a category, and
        /// JalmeniaCodeDecodeConstants groups that category's codes under Category{n}_.
        /// </summary>
        public const int RightToElect = 1;
        public const int Theme = 2;
        public const int ContinueDraft = 3;
    }
}
