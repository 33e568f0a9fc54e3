/*
 * Edits the event that CalUICore holds as SelectedEditEvent, through an EventEditPageViewModel
 * built once in the constructor. The colour picker starts at the event's colour id. It writes a
 * new id back only when the picked colour matches one in GoogleColorHelper's event colour table.
 * Save hands the work to the page model, reports the result in a popup notification and goes back
 * only on success.
 */
using System.Linq;
using Astral.Core.Calendar.UI;
using Astral.Core.Hubs.GCal;
using Astral.Data;
using Astral.WinUI.Helpers;
using Astral.WinUI.ViewModels;
using CommunityToolkit.WinUI.Helpers;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Astral.WinUI.Views;

/// <summary>
/// Creates or edits CalUICore's SelectedEditEvent: title, times (the library's date and time
/// pickers), calendar, colour, recurrence, place and description.
/// </summary>
public sealed partial class EventEdit : UserControl
{
    public static readonly DependencyProperty IsCreateProperty = DependencyProperty.Register(nameof(IsCreate), typeof(bool), typeof(EventEdit), new PropertyMetadata(false));

    public bool IsCreate { get => (bool)GetValue(IsCreateProperty); set => SetValue(IsCreateProperty, value); }

    public CalUICore ViewModel { get; set; }

    public EventEditPageViewModel PageViewModel { get; set; }

    public EventEdit()
    {
        // The event is chosen (SetEditEvent / SetCreatedEvent) before the editor is navigated to.
        ViewModel = CalUICore.Inst;
        // Built before InitializeComponent, so the page model exists while the XAML is being
        // created.
        PageViewModel = new EventEditPageViewModel(ViewModel.SelectedEditEvent);
        InitializeComponent();

        var colorId = PageViewModel.Event.EditColorId;
        if (!string.IsNullOrEmpty(colorId))
        {
            // The colour id is a decimal key into the event colour table, so int.Parse throws on a
            // non-numeric id and the indexer throws on an unknown number.
            colorPicker.Color = GoogleColorHelper.EventColorDict[int.Parse(colorId)].Modern.ToColor();
        }

        // Registered after the picker was seeded above, so seeding does not write the id back;
        // only later changes of Color reach this callback.
        colorPicker.RegisterPropertyChangedCallback(AssyntSoftware.WinUI3Controls.SimpleColorPicker.ColorProperty, (sender, dp) =>
        {
            var picked = GoogleColorHelper.EventColorDict.FirstOrDefault(c => c.Value.Modern.ToColor() == colorPicker.Color);
            // FirstOrDefault yields a default pair with a null Value when no table colour equals
            // the picked one, so an unmatched colour leaves EditColorId as it was.
            if (picked.Value != null)
            {
                PageViewModel.Event.EditColorId = picked.Key.ToString();
            }
        });
    }

    private async void Save_Click(object sender, RoutedEventArgs e)
    {
        // Only Ok counts as success; any other result gets the error message and leaves the editor
        // open with the user's edits.
        var result = await PageViewModel.Save();
        MainWindowVM.Inst.FirePopupNotification(this, new()
        {
            Title = result == CalendarOpsResult.Ok ? "Saved the event" : "Sorry, we had a problem saving that event",
            Type = result == CalendarOpsResult.Ok ? InfoBarSeverity.Success : InfoBarSeverity.Error,
        });

        if (result == CalendarOpsResult.Ok)
        {
            (Application.Current as App)!.Window.GoBack();
        }
    }

    private void Cancel_Click(object sender, RoutedEventArgs e)
    {
        (Application.Current as App)!.Window.GoBack();
    }
}
