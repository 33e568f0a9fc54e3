/*
 * Checks the control libraries' C# against their Themes/Generic.xaml without building any control,
 * using regular expressions over the compiled sources and LINQ to XML over the XAML. Root walks up
 * to the solution folder; from there the sources are filtered by each csproj's Compile Remove
 * items. Part names are pulled from template-child and descendant lookups, with string constants
 * resolved. The XAML side gathers x:Names per implicit style, following StaticResource references
 * into keyed resources. The main test then walks each control up its base classes and requires
 * every name those classes look up to be in the control's style. Lookups made from another element
 * are instead matched against every name in any library.
 */
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Syncfusion.UI.Xaml.Editors;

namespace Astral.Tests;

// Each control library's Themes/Generic.xaml must give every built control (a class that sets
// DefaultStyleKey) a style whose template holds the parts the class and its bases look up.
public class GenericXamlTests
{
    private static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";
    private static readonly string[] Libraries = { "004_Syncfusion", "005_SyncfusionUIXamlCalendar", "006_SyncfusionUIXaml" };

    /// <summary>
    /// Walks up from the test binaries until a folder holds Astral.sln; if none does, Parent
    /// becomes null at the drive root and the loop throws.
    /// </summary>
    internal static string Root()
    {
        var dir = new DirectoryInfo(AppContext.BaseDirectory);
        while (!File.Exists(Path.Combine(dir.FullName, "Astral.sln")))
            dir = dir.Parent!;
        return dir.FullName;
    }

    // The .cs files the csproj compiles: src/** less its Compile Remove items (files or dir/**).
    private static IEnumerable<string> BuiltSources(string library)
    {
        var dir = Path.Combine(Root(), library);
        var csproj = File.ReadAllText(Directory.GetFiles(dir, "*.csproj").Single());
        var removed = Regex.Matches(csproj, "Compile Remove=\"([^\"]+)\"").Select(m => m.Groups[1].Value.Replace("**", "")).ToList();
        return Directory.GetFiles(Path.Combine(dir, "src"), "*.cs", SearchOption.AllDirectories)
            .Where(file => !removed.Any(r => Path.GetRelativePath(dir, file).Replace('\\', '/').StartsWith(r, StringComparison.Ordinal)));
    }

    private static IEnumerable<string> Lookups(string code, string pattern)
    {
        // Only constants declared in the same file are resolved; any captured name that is not
        // such a constant is kept as written, with its quotes trimmed.
        var constants = Regex.Matches(code, "const string (\\w+) = \"(\\w+)\"").ToDictionary(m => m.Groups[1].Value, m => m.Groups[2].Value);
        return Regex.Matches(code, pattern).Select(m => m.Groups[1].Value.Trim('"')).Select(n => constants.GetValueOrDefault(n, n));
    }

    // x:Names under an element and under the keyed resources it names with StaticResource.
    private static IEnumerable<string> Names(XElement element, Dictionary<string, XElement> keyed)
    {
        var names = element.DescendantsAndSelf().Select(e => (string?)e.Attribute(X + "Name")).OfType<string>();
        var refs = element.DescendantsAndSelf().Attributes().SelectMany(a => Regex.Matches(a.Value, "StaticResource (\\w+)").Select(m => m.Groups[1].Value));
        // Names reached through a StaticResource key count as part of the element, recursing into
        // that resource's own references; keys not defined at the top level are ignored.
        return names.Concat(refs.Where(keyed.ContainsKey).SelectMany(key => Names(keyed[key], keyed)));
    }

    [Fact]
    public void EachBuiltControlHasAStyleWithTheNamedPartsItLooksUp()
    {
        var code = Libraries.SelectMany(BuiltSources).Select(File.ReadAllText).ToList();
        // Class name to its first base name after the colon, with any namespace dropped; when a
        // name is declared more than once, the first match wins.
        var bases = code.SelectMany(c => Regex.Matches(c, "class (\\w+)\\s*:\\s*([\\w.]+)")).GroupBy(m => m.Groups[1].Value).ToDictionary(g => g.Key, g => g.First().Groups[2].Value.Split('.').Last());
        var ownLookups = new Dictionary<string, List<string>>();
        foreach (var file in code)
        {
            var names = Lookups(file, "GetTemplateChild\\((\"?\\w+\"?)\\)")
                .Concat(Lookups(file, "FindDescendantByName(?:<\\w+>)?\\((?:this,\\s*)?(\"\\w+\"|\\w+Name)\\)"));
            foreach (var type in Regex.Matches(file, "class (\\w+)").Select(m => m.Groups[1].Value))
                ownLookups[type] = names.ToList();
        }

        var styles = new Dictionary<string, List<string>>();
        var allNames = new List<string>();
        foreach (var library in Libraries)
        {
            var xaml = XDocument.Load(Path.Combine(Root(), library, "Themes", "Generic.xaml")).Root!;
            var keyed = xaml.Elements().Where(e => e.Attribute(X + "Key") != null).ToDictionary(e => (string)e.Attribute(X + "Key")!);
            // Only implicit styles (no x:Key) count, keyed by TargetType without its XML prefix; a
            // later library's style for the same type name replaces an earlier one.
            foreach (var style in xaml.Elements().Where(e => e.Name.LocalName == "Style" && e.Attribute(X + "Key") == null))
                styles[((string)style.Attribute("TargetType")!).Split(':').Last()] = Names(style, keyed).ToList();
            allNames.AddRange(xaml.Descendants().Select(e => (string?)e.Attribute(X + "Name")).OfType<string>());
        }

        var controls = code.SelectMany(c => Regex.Matches(c, "DefaultStyleKey\\s*=\\s*typeof\\((\\w+)\\)")).Select(m => m.Groups[1].Value).Distinct().ToList();
        Assert.NotEmpty(controls);
        foreach (var control in controls)
        {
            Assert.True(styles.ContainsKey(control), $"no style for {control}");
            // Climbs base classes while each one is a built class with lookups, stopping at the
            // first base outside the scanned sources, such as a framework type.
            for (var type = control; type != null && ownLookups.ContainsKey(type); type = bases.GetValueOrDefault(type))
            {
                foreach (var name in ownLookups[type])
                    Assert.True(styles[control].Contains(name), $"{control}: no part {name}");
            }
        }

        // Parts looked up from another element (the drop-down presenter's ContentPanel, OkButton,
        // AcceptDismissHostGrid) by VisualTree, which matches names regardless of case.
        foreach (var name in code.SelectMany(c => Lookups(c, "(?:FindDescendantByName|FindAscendantByName)(?:<\\w+>)?\\((?!this\\s*,)[\\w.]+,\\s*(\"\\w+\"|\\w+Name)\\)")))
            Assert.True(allNames.Any(n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase)), $"no part {name}");
    }

    // A spinner item shows its column's default item template on its data context: a picker's
    // DateTimeFieldItemInfo or a SpinnerItemInfo. The template must show their text.
    [Fact]
    public void SpinnerColumnItemTemplateShowsEachItemsText()
    {
        var xaml = XDocument.Load(Path.Combine(Root(), "006_SyncfusionUIXaml", "Themes", "Generic.xaml")).Root!;
        var style = xaml.Elements().Single(e => e.Name.LocalName == "Style" && (string?)e.Attribute("TargetType") == "editors:SpinnerColumnView");
        var template = style.Elements().Single(e => (string?)e.Attribute("Property") == "ItemTemplate").Descendants().Single(e => e.Name.LocalName == "DataTemplate");
        var text = (string)template.Descendants().Single(e => e.Name.LocalName == "TextBlock").Attribute("Text")!;
        // Group 1 is the binding path only when Text is a plain {Binding Name}; otherwise it is
        // empty, GetProperty returns null and both assertions fail.
        var path = Regex.Match(text, "^\\{Binding (?:Path=)?(\\w+)\\}$").Groups[1].Value;

        // Reads the bound property by reflection on each item type; a path either type lacks
        // yields null and fails.
        Assert.Equal("09", typeof(DateTimeFieldItemInfo).GetProperty(path)?.GetValue(new DateTimeFieldItemInfo { DisplayText = "09" }));
        Assert.Equal("PM", typeof(SpinnerItemInfo).GetProperty(path)?.GetValue(new SpinnerItemInfo { Item = "PM" }));
    }
}
