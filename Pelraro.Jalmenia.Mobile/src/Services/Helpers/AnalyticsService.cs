namespace Pelraro.Jalmenia.Mobile.Services.Helpers
{
    /// <summary>
    /// The app's usage events. Analytics is an outside service; here each event is only
    /// recorded on the device.
    /// </summary>
    public class AnalyticsService
    {
        public List<string> Events { get; } = new();

        public void TrackCustomEvent(string category, string name)
        {
            lock (Events) Events.Add($"{category}: {name}");
        }

        public void TrackApplicationErrorOccurredEvent(Exception ex)
        {
            TrackCustomEvent("ApplicationError", ex.GetType().Name + ": " + ex.Message);
        }
    }
}
