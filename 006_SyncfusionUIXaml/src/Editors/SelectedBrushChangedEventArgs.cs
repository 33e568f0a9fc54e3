/*
 * Carries the brush before and after a selected-brush change; after construction, only code in the
 * same assembly can replace either brush.
 */
using Microsoft.UI.Xaml.Media;
using System;

namespace Syncfusion.UI.Xaml.Editors
{
    public class SelectedBrushChangedEventArgs : EventArgs
    {
        public SelectedBrushChangedEventArgs(Brush oldbrush, Brush newbrush)
        {
            this.OldBrush = oldbrush;
            this.NewBrush = newbrush;
        }

        public Brush OldBrush
        {
            get;
            internal set;
        }

        public Brush NewBrush
        {
            get;
            internal set;
        }
    }
}
