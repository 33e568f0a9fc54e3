using System;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Astral.WinUI.ViewModels;

/// <summary>
/// The date range the tray popup's calendar spans.
/// </summary>
public partial class TrayPopupViewModel : ObservableObject
{
    public TrayPopupViewModel(DateTimeOffset min, DateTimeOffset max)
    {
        MinDate = min;
        MaxDate = max;
    }

    public DateTimeOffset MinDate { get; }
    public DateTimeOffset MaxDate { get; }
}
