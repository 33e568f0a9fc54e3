using Astral.Core.ViewModels.Events;
using Astral.WinUI.Helpers;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using WinRT.Interop;

namespace Astral.Core.Calendar.UI.Controls.Styles;

/// <summary>
///     Custom ResourceDictionary used for additional event handlers and objects
/// </summary>
public partial class AResourceDictionary : ResourceDictionary
{
    public AResourceDictionary()
    {
        // Loads the styles declared in the paired XAML, including CustomTeachingTipStyle with its
        // top-right close button.
        InitializeComponent();
    }

    /// <summary>
    ///     Generic event handler for close buttons on Popups.
    /// </summary>
    private void CloseButton_Click(object sender, RoutedEventArgs e)
    {
    }

    /// <summary>
    ///     Generic event handler for close buttons on Popups.
    /// </summary>
    private void Close_Clicked(object sender, RoutedEventArgs e)
    {
    }
}
