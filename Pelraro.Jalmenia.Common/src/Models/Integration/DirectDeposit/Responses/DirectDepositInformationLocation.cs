namespace Pelraro.Jalmenia.Common.Models.Integration.DirectDeposit.Responses
{
    /// <summary>
    /// Location from where Direct Deposit information was loaded
    /// </summary>
    public enum DirectDepositInformationLocation
    {
        /// <summary>
        /// No directions
        /// </summary>
        None = 0,

        /// <summary>
        /// Queue
        /// </summary>
        Queue = 1,

        /// <summary>
        /// IFMS Interface
        /// </summary>
        IfmsInterface = 2,

        /// <summary>
        /// IFMS Permanent
        /// </summary>
        IfmsPermanent = 3
    }
}
