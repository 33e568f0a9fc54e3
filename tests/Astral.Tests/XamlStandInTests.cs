using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;

namespace Astral.Tests;

public class XamlStandInTests
{
    [Fact]
    public void MiniCalGetsTypedFieldsMarkupPathAndConnector()
    {
        var repo = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(repo, "Astral.sln")))
            repo = Path.GetDirectoryName(repo.TrimEnd('/'));
        var project = Path.Combine(repo, "001_Astral");
        var xaml = Path.Combine(project, "src/Astral/WinUI/Mini/MiniCal.xaml");
        var references = ((string)AppContext.GetData("TRUSTED_PLATFORM_ASSEMBLIES")).Split(Path.PathSeparator)
            .Select(p => MetadataReference.CreateFromFile(p));
        var codeBehind = CSharpSyntaxTree.ParseText(File.ReadAllText(Path.Combine(project, "src/Astral/WinUI/Mini/MiniCal.cs")));
        var compilation = CSharpCompilation.Create("t", [codeBehind], references);

        var generated = XamlStandIn.XamlStandInGenerator.Generate(xaml, File.ReadAllText(xaml), project, compilation, out _);

        var type = compilation.AddSyntaxTrees(CSharpSyntaxTree.ParseText(generated)).GetTypeByMetadataName("Astral.WinUI.Mini.MiniCal");
        string FieldType(string name) => type.GetMembers(name).OfType<IFieldSymbol>().Single().Type.ToDisplayString();
        Assert.Equal("Microsoft.UI.Xaml.Data.CollectionViewSource", FieldType("cvs"));
        Assert.Equal("Microsoft.UI.Xaml.Controls.ScrollView", FieldType("calScroller"));
        Assert.Contains("LoadComponent(this, new global::System.Uri(\"ms-appx:///src/Astral/WinUI/Mini/MiniCal.xaml\"))", generated);
        Assert.Single(type.GetMembers("Connect"));
    }
}
