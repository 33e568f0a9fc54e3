// Stands in for the VarDump package (not served): the app only creates a CSharpDumper.
namespace VarDump
{
    public class CSharpDumper
    {
    }
}
