// Stands in for WinUIEx's window extension methods (not served), on AppWindow and OverlappedPresenter.
using System.Runtime.InteropServices;
using Microsoft.UI;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Windows.Graphics;

namespace WinUIEx
{
    public static class WindowExtensions
    {
        public static void SetIsResizable(this Window window, bool enable)
        {
            if (window.AppWindow.Presenter is OverlappedPresenter p) p.IsResizable = enable;
        }

        public static void SetIsMaximizable(this Window window, bool enable)
        {
            if (window.AppWindow.Presenter is OverlappedPresenter p) p.IsMaximizable = enable;
        }

        public static void SetIsMinimizable(this Window window, bool enable)
        {
            if (window.AppWindow.Presenter is OverlappedPresenter p) p.IsMinimizable = enable;
        }

        public static void SetIsShownInSwitchers(this Window window, bool enable) => window.AppWindow.IsShownInSwitchers = enable;

        public static uint GetDpiForWindow(this Window window) => GetDpiForWindow(Win32Interop.GetWindowFromWindowId(window.AppWindow.Id));

        /// <summary>Position and size in device-independent units (96 dpi), scaled to the window's dpi.</summary>
        public static void MoveAndResize(this Window window, double x, double y, double width, double height)
        {
            double scale = window.GetDpiForWindow() / 96d;
            window.AppWindow.MoveAndResize(new RectInt32((int)(x * scale), (int)(y * scale), (int)(width * scale), (int)(height * scale)));
        }

        [DllImport("user32.dll")]
        private static extern uint GetDpiForWindow(IntPtr hwnd);
    }
}
