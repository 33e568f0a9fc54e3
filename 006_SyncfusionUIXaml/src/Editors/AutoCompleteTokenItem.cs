/*
 * Token item type whose default style is looked up by its own type.
 */
namespace Syncfusion.UI.Xaml.Editors
{
    public class AutoCompleteTokenItem : TokenItem
    {
        public AutoCompleteTokenItem()
        {
            DefaultStyleKey=typeof(AutoCompleteTokenItem);
        }
    }
}
