// Stands in for Java.Interop: a placeholder for the namespace the app imports and doesn't use.
namespace Java.Interop
{
    [System.AttributeUsage(System.AttributeTargets.Method)]
    public sealed class ExportAttribute : System.Attribute
    {
    }
}
