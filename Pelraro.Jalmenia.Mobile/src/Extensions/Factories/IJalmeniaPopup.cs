namespace Pelraro.Jalmenia.Mobile.Extensions.Factories
{
    /// <summary>
    /// A popup of the app that shows a title and a text.
    /// </summary>
    public interface IJalmeniaPopup
    {
        string Title { get; set; }
        string Text { get; set; }
    }
}
