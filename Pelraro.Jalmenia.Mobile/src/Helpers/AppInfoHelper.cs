/*
 * Gives each installation a lasting id: the first read makes a GUID and stores it in Preferences,
 * and later reads return the stored one.
 */
using Pelraro.Jalmenia.Mobile.Interfaces;

namespace Pelraro.Jalmenia.Mobile.Helpers
{
    public class AppInfoHelper : IAppInfoHelper
    {
        private const string InstanceIdKey = "InstanceId";

        public string InstanceId
        {
            get
            {
                var id = Preferences.Default.Get(InstanceIdKey, string.Empty);
                // Empty means no id has been stored yet.
                if (string.IsNullOrEmpty(id))
                {
                    id = Guid.NewGuid().ToString();
                    Preferences.Default.Set(InstanceIdKey, id);
                }
                return id;
            }
        }
    }
}
