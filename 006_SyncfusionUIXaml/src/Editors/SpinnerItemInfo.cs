using System;

namespace Syncfusion.UI.Xaml.Editors
{
    /// <summary>
    /// The data of one shown spinner item.
    /// </summary>
    public interface ISpinnerItemInfo
    {
        object Item { get; }

        bool IsEnabled { get; }
    }

    public class SpinnerItemInfo : ISpinnerItemInfo
    {
        public object Item { get; set; }

        public bool IsEnabled { get; set; }
    }

    /// <summary>
    /// Data of the <see cref="SpinnerView"/>'s SpinnerItemPrepared event; a handler may replace <see cref="ItemInfo"/>.
    /// </summary>
    public class SpinnerItemPreparedEventArgs : EventArgs
    {
        public int Index { get; internal set; }

        public ISpinnerItemInfo ItemInfo { get; set; }

        public SpinnerItem Element { get; internal set; }
    }

    public class SpinnerItemSelectionChangedEventArgs : EventArgs
    {
        public SpinnerColumn SpinnerColumn { get; internal set; }

        public int NewIndex { get; internal set; }
    }
}
