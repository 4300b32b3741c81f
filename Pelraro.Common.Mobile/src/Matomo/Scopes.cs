/*
 * Lists three scopes, Visit, Page and Event, numbered zero to two by default.
 */
namespace Pelraro.Common.Mobile.Matomo
{
    public enum Scopes
    {
        Visit,
        Page,
        Event
    }
}
