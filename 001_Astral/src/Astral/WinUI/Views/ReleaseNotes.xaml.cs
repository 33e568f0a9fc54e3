/*
 * Code-behind for a WinUI user control that only loads its XAML-defined layout.
 */
using CommunityToolkit.Labs.WinUI;
using H.NotifyIcon;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Syncfusion.Licensing;

namespace Astral.WinUI.Views;

public sealed partial class ReleaseNotes : UserControl {
	public ReleaseNotes() {
		// Builds the control's elements from its XAML markup.
		InitializeComponent();
	}
}
