namespace Astral.Tests;
public class SmokeTests
{
    [Fact]
    public void Runs()
    {
        var c = Windows.UI.Color.FromArgb(1, 2, 3, 4);
        Assert.Equal(Microsoft.UI.Xaml.Visibility.Collapsed, (Microsoft.UI.Xaml.Visibility)1);
        Assert.Equal(2, c.R);
    }
}
