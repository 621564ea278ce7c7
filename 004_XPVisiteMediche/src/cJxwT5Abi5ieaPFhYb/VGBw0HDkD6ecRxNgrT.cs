// Stand-in for the protection tool's injected runtime start hooks (not in the first commit): they do nothing.
namespace cJxwT5Abi5ieaPFhYb
{
    internal static class VGBw0HDkD6ecRxNgrT
    {
        internal static void ON8sZRSzaE85A() { }

        internal static void CHedgj2zw0J5m() { }
    }
}
