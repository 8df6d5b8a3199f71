using System;
using System.Runtime.InteropServices;

/// <summary>
/// Summary description for CheckForRunningInstance.
/// </summary>
namespace SelviZa.Utils
{
    // Need a unique Iterface identifer for each Class identifier.
    [System.Runtime.InteropServices.Guid("41a6f4ae-7f47-4943-a292-c8015f4a2d27")]
    public class CheckForRunningInstance : ICheckForRunningInstance
    {
        /// <summary>
        /// Counts processes by name only, so any other program with the same process name also
        /// makes this return true.
        /// </summary>
        public bool IsRunning()
        {
            // Determine whether this process is already running and return true if so, otherwise return false.

            // Get the current process.
            System.Diagnostics.Process thisProcess = System.Diagnostics.Process.GetCurrentProcess();

            // Extract the name of this process.
            string processName = thisProcess.ProcessName;

                // See if this process is already running.
                System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcessesByName(processName);

            // If there is more than one of this process running, return true, otherwise return false.
            if (processes.Length > 1)
                return true;
            else
                return false;
        }

    }	// End of BaseClass CheckForRunningInstance.
}
