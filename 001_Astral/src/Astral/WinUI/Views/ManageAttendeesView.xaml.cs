/*
 * Code-behind for a user control that creates its attendee-management view model when the Loaded
 * event fires, not in the constructor, so ViewModel stays null until then.
 */
using Astral.WinUI.ViewModels;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;

namespace Astral.WinUI.Views;

public sealed partial class ManageAttendeesView : UserControl
{
	public ManagingAttendeesViewModel? ViewModel { get; set; }

	public ManageAttendeesView()
	{
		this.InitializeComponent();
		Loaded += ManageAttendeesView_Loaded;
	}

	private void ManageAttendeesView_Loaded(object sender, RoutedEventArgs e)
	{
		// Runs on each Loaded event, so a control that is unloaded and loaded again gets a new
		// view model.
		ViewModel = new ManagingAttendeesViewModel();
	}

	private void Cancel_Click(object sender, RoutedEventArgs e)
	{

	}

	private void Save_Click(object sender, RoutedEventArgs e)
	{

	}
}
