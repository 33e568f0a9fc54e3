using Astral.Data.Log;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Astral.WinUI.Pages;

/// <summary>
/// A page that lists the internal logs and can clear them.
/// </summary>
public sealed partial class ViewLogsPage : Page
{
    public ViewLogsPage()
    {
        this.InitializeComponent();

        // Set after InitializeComponent, because LogsList exists only once the markup has loaded.
        this.LogsList.ItemsSource = Logger.InternalLogs;
    }

    private void ClearLogs_Clicked(object sender, RoutedEventArgs e)
    {
        // Clears the same collection the list is bound to.
        Logger.InternalLogs.Clear();
    }
}
