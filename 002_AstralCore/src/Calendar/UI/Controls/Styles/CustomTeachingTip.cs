using Microsoft.UI.Xaml.Controls;

namespace Astral.Core.Calendar.UI.Controls.Styles;

/// <summary>
/// A teaching tip drawn with CustomTeachingTipStyle: its content and a close button.
/// </summary>
public class CustomTeachingTip : TeachingTip
{
}
