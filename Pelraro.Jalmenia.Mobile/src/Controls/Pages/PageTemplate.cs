
/*
 * Defines an empty resource dictionary type for use as a page template.
 */
namespace Pelraro.Jalmenia.Mobile.Controls.Pages;

public class PageTemplate : ResourceDictionary
{

}
