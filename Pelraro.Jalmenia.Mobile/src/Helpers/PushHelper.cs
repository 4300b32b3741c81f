using Pelraro.Jalmenia.Mobile.Interfaces;

namespace Pelraro.Jalmenia.Mobile.Helpers
{
    /// <summary>
    /// Push notifications are an outside service: registration is recorded on the device only,
    /// under the installation's id.
    /// </summary>
    public class PushHelper : IPushHelper
    {
        private const string PushRegistrationKey = "PushRegistrationId";
        private readonly IAppInfoHelper _appInfoHelper;

        public PushHelper(IAppInfoHelper appInfoHelper)
        {
            _appInfoHelper = appInfoHelper;
        }

        public void OnStartup()
        {
            Preferences.Default.Set(PushRegistrationKey, _appInfoHelper.InstanceId);
        }
    }
}
