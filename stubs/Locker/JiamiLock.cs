// Stand-in for the licence dongle library (Bluegrid.Locker / Ralvator.Locker): no dongle is present, so the program runs as the trial edition.
namespace Bluegrid.Locker
{
    public static class JiamiLock
    {
        public static bool Valid
        {
            get { return false; }
        }
    }
}

namespace Bluegrid.Locker.Win
{
    // Only imported by the Win controllers; this type keeps the namespace present in the assembly.
    internal static class Namespace
    {
    }
}

namespace Ralvator.Locker
{
    public static class JiamiLock
    {
        public static bool Valid
        {
            get { return Bluegrid.Locker.JiamiLock.Valid; }
        }
    }
}
