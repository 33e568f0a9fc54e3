/*
 * Simple color picker whose palette holds the modern color of each entry in
 * GoogleColorHelper.EventColorDict, shown three cells per column.
 */
using AssyntSoftware.WinUI3Controls;
using CommunityToolkit.WinUI.Helpers;
using System.Linq;
using Windows.UI;

namespace Astral.WinUI.Helpers
{
    public class AstralColorPicker : SimpleColorPicker
    {
        public AstralColorPicker()
        {
            Palette = GoogleColorHelper.EventColorDict.Values.Select(c => c.Modern.ToColor()).ToList();
            CellsPerColumn = 3;
        }
    }
}
