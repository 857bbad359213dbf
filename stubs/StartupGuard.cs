// Stand-in for the string hider that the connector's build tool adds. The real class decodes
// strings the code hides from a reader; this one decodes nothing and holds no text: it returns a
// placeholder made from the number, so whatever depends on a hidden string does not work.
namespace SecurityBootstrap
{
    internal static class StartupGuard
    {
        internal static string LoadEncryptedString(int n)
        {
            return "#" + n;
        }
    }
}
