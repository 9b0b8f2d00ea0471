using System;

namespace RememberMe
{
    /// <summary>
    /// Gibt Speicher frei, den das Programm nicht mehr verwendet.
    /// </summary>
    public class MemoryManagement
    {
        public void Reduce()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }
    }
}
