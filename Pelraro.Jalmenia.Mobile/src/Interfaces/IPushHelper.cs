namespace Pelraro.Jalmenia.Mobile.Interfaces
{
    /// <summary>
    /// Registration of the device for push notifications.
    /// </summary>
    public interface IPushHelper
    {
        void OnStartup();
    }
}
