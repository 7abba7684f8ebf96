/*
 * Blocks the calling thread for the given number of milliseconds.
 */
using System.Threading;

namespace NEWRTL
{
    internal class GlobalFunc
    {
        public static void wait(int milliseconds)
        {
            Thread.Sleep(milliseconds);
        }
    }
}
