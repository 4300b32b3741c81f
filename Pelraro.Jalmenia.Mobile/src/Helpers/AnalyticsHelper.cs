namespace Pelraro.Jalmenia.Mobile.Helpers
{
    public static class AnalyticsHelper
    {
        /// <summary>
        /// The name a page or view model is tracked under: its type name.
        /// </summary>
        public static string GetTrackingTag(object source) => source.GetType().Name;
    }
}
