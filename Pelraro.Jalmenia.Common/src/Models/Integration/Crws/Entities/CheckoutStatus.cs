namespace Pelraro.Jalmenia.Common.Models.Integration.Crws.Entities
{
    /// <summary>
    /// Checkout Status enumerator
    /// </summary>
    public enum CheckoutStatus
    {
        /// <summary>
        /// Unknown
        /// </summary>
        Unknown = 0,

        /// <summary>
        /// In
        /// </summary>
        In = 1,

        /// <summary>
        /// Out
        /// </summary>
        Out = 2
    }
}
