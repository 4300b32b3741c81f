/*
 * Empty subclasses that give entries, pickers and editors their own types, so handler mappings can
 * pick them out.
 */
using Microsoft.Maui.Controls.Shapes;

namespace Pelraro.Common.Mobile.Controls;

public class BorderlessEntry: Entry
{
}

public class BorderlessPicker: Picker
{
}

public class BorderlessDatePicker: DatePicker
{
}

public class BorderlessTimePicker: TimePicker
{
}

public class BorderlessEditor : Editor
{
}
