/*
 * Sets up a small popup window on the display nearest to it and pins it near the bottom-right
 * corner of that display's work area. The window can't be resized, maximized or minimized, and is
 * hidden from task switchers.
 */
using Microsoft.UI;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Navigation;
using System;
using WinUIEx;

namespace Astral.WinUI.Pages.TrayPopup;

public sealed partial class PopupWindow : Window
{
    public PopupWindow()
    {
        this.InitializeComponent();


        // Resize
        DisplayArea displayArea = DisplayArea.GetFromWindowId(this.AppWindow.Id, DisplayAreaFallback.Nearest);

        // The size is a fraction of the work area with a 500-pixel floor. For example, a 1920x1040
        // work area gives a width of 500 (240 is below the floor) and a height of 520.
        int width = Math.Max(500, displayArea.WorkArea.Width / 8);
        int height = Math.Max(500, displayArea.WorkArea.Height / 2);
        int offset = 50;


        this.SetIsResizable(false);
        this.SetIsMaximizable(false);
        this.SetIsMinimizable(false);

        this.SetIsShownInSwitchers(false);



        uint dpi = this.GetDpiForWindow();
        // Work-area values are physical pixels. Multiplying by 96/dpi turns them into
        // device-independent units, so at 144 dpi each value is scaled by 0.667.
        double scalingFactor = 96D / dpi;
        // Top sits height plus 50 above the work area's bottom edge.
        this.MoveAndResize((displayArea.WorkArea.X + displayArea.WorkArea.Width - width) * scalingFactor, (displayArea.WorkArea.Y + displayArea.WorkArea.Height - (height + offset)) * scalingFactor,
            width * scalingFactor, height * scalingFactor);
    }
}
