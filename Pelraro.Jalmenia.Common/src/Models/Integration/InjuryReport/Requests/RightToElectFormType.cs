namespace Pelraro.Jalmenia.Common.Models.Integration.InjuryReport.Requests
{
    /// <summary>
    /// Right To Elect Form Type
    /// </summary>
    public enum RightToElectFormType
    {
        /// <summary>
        /// No value was provided (/unknown)
        /// </summary>
        None = 0,

        /// <summary>
        /// C1040
        /// </summary>
        C1040 = 1,

        /// <summary>
        /// C0169
        /// </summary>
        C0169 = 2
    }
}
