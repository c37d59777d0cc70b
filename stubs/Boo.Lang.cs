// Stand-in for Boo's runtime (Boo.Lang.dll), which no registry serves: only the member IA_gato calls.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        // Joins a string and a value into one string.
        public static object op_Addition(string lhs, object rhs) => lhs + rhs;
    }
}
