/*
 * Code-behind for a settings user control whose constructor loads its XAML-defined layout.
 */
using Microsoft.UI.Xaml.Controls;

namespace Astral.WinUI.Views;

public sealed partial class MonthlyCalSettingsView : UserControl
{
    public MonthlyCalSettingsView()
    {
        this.InitializeComponent();
    }
}
