/*
 * Enumerates two action kinds, Download and Link, numbered zero and one by default.
 */
namespace Pelraro.Common.Mobile.Matomo
{
    public enum ActionType
    {
        Download,
        Link
    }
}
