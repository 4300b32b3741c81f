namespace Pelraro.Jalmenia.SecureProxy.Api.Models
{
    /// <summary>
    /// Presents a service request to ge the codes.
    /// </summary>
    public class GetCodeRelationRequest
    {
        /// <summary>
        /// Gets or sets source code type.
        /// </summary>
        public CodeTypes SourceCodeType { get; set; }

        /// <summary>
        /// Gets or sets target code type.
        /// </summary>
        public CodeTypes TargetCodeType { get; set; }

        /// <summary>
        /// Gets or sets selected code.
        /// </summary>
        public string SelectedCode { get; set; }
    }
}
