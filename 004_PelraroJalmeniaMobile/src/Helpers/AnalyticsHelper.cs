namespace Pelraro.Jalmenia.Mobile.Helpers
{
    public static class AnalyticsHelper
    {
        /// <summary>
        /// The name a page is tracked under: its type name.
        /// </summary>
        public static string GetTrackingTag(Page page) => page.GetType().Name;
    }
}
