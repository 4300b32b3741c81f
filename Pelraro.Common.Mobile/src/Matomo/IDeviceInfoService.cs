/*
 * Contract for a service whose GetDeviceId returns a device identifier string.
 */
namespace Pelraro.Common.Mobile.Matomo
{
    public interface IDeviceInfoService
    {
        string GetDeviceId();
    }
}
