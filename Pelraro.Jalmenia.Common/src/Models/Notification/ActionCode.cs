namespace Pelraro.Jalmenia.Common.Models.Notification
{
    /// <summary>
    /// CCCC.Service
    /// </summary>
    public enum ActionCode
    {
        /// <summary>
        /// Default value when no action code is set.
        /// </summary>
        None = 0,

        /// <summary>
        /// Numeric values may be stored or exchanged, so do not renumber them.
        /// </summary>
        ReqAction = 1,//<<< Requested Action

        Action = 2,//<<< Attention and Action

        Info = 3//<<< Informational
    }
}
