namespace Pelraro.Common.Mobile.Helpers;

/// <summary>
/// One labelled value of a details list, such as "Status:" and "Accepted".
/// </summary>
public class LabelValueModel
{
    public string Label { get; set; }

    public string Value { get; set; }
}
