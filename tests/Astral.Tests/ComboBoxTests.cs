using Syncfusion.UI.Xaml.Editors;

namespace Astral.Tests;

// SfComboBox is a WinUI control, which cannot be created here; these go through the item logic that its
// FilterSuggestion, GetMemberValue and GetValidItem (and so its filter and search behaviours) run on.
public class ComboBoxTests
{
    private record Calendar(string Name, Owner Owner);

    private record Owner(string Email);

    private static readonly object[] Animals = { "Cat", "Dog", "camel", "Vacation", "Cow" };

    [Fact]
    public void FilteringKeepsTheMatchingItemsInOrder()
    {
        Assert.Equal(new object[] { "Cat", "camel" },
            SfComboBox.FilterItems(Animals, "ca", ComboBoxTextSearchMode.StartsWith, item => item.ToString()!));
        Assert.Equal(new object[] { "Cat", "camel", "Vacation" },
            SfComboBox.FilterItems(Animals, "ca", ComboBoxTextSearchMode.Contains, item => item.ToString()!));
    }

    [Fact]
    public void MemberPathGivesTheItemTextAndFindsTheItemByIt()
    {
        var work = new Calendar("Work", new Owner("me@example.com"));
        var items = new object[] { new Calendar("Home", new Owner("you@example.com")), work };

        Assert.Equal("me@example.com", DropDownListBase.GetMemberValue(work, "Owner.Email"));
        Assert.Equal(work.ToString(), DropDownListBase.GetMemberValue(work, null));
        Assert.Same(work, DropDownListBase.FindItem(items, "WORK", item => DropDownListBase.GetMemberValue(item, "Name")));
        Assert.Null(DropDownListBase.FindItem(items, "Wor", item => DropDownListBase.GetMemberValue(item, "Name")));
    }
}
