// Stands in for Android.Renderscripts.ScriptGroup: a placeholder the app imports with `using static` and never uses.
namespace Android.Renderscripts
{
    public sealed class ScriptGroup
    {
        private ScriptGroup()
        {
        }
    }
}
