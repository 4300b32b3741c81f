namespace Pelraro.Jalmenia.Mobile.Interfaces
{
    /// <summary>
    /// Facts about this installation of the app.
    /// </summary>
    public interface IAppInfoHelper
    {
        /// <summary>
        /// An id made once per installation and kept.
        /// </summary>
        string InstanceId { get; }
    }
}
