// Stand-in for the CommunityToolkit.Maui package: the app imports the
// CommunityToolkit.Maui.Layouts namespace (DetailHomePage.RequiredActionTemplate.xaml.cs) but uses none of its
// layouts, so this empty internal class only keeps that namespace in the assembly.
namespace CommunityToolkit.Maui.Layouts;

internal static class LayoutsNamespace
{
}
