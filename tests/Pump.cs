using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    internal static class Pump
    {
        /// <summary>
        /// Pumps the test thread's messages, so results marshalled with Invoke from worker threads
        /// arrive, until done() holds or the time is up.
        /// </summary>
        internal static void Until(Func<bool> done, int seconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.Elapsed.TotalSeconds < seconds)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(done(), "timed out after " + seconds + " s");
        }
    }
}
