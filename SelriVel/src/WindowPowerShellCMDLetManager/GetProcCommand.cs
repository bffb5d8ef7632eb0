using System.Diagnostics;
using System.Management.Automation;

namespace SelriVel.WindowPowerShellCMDLetManager
{
    // Declare the class as a cmdlet and specify the
    // appropriate verb and noun for the cmdlet name.
    [System.Management.Automation.Cmdlet(VerbsCommon.Get, "Proc")]
    public class GetProcCommand : Cmdlet
    {
        private string[] processNames;

        // Declare the parameters for the cmdlet.
        [System.Management.Automation.Parameter(Position = 0)]
        [System.Management.Automation.ValidateNotNullOrEmpty()]
        public string[] Name
        {
            get { return processNames; }
            set { processNames = value; }
        }

        // Override the ProcessRecord method to process
        // the supplied process names and write out the result.
        protected override void ProcessRecord()
        {
            // With no Name given, every running process is written.
            if (processNames == null)
            {
                // Write the information back to Windows PowerShell.
                WriteObject(Process.GetProcesses(), true);
            }
            else
            {
                // Names are looked up one by one, so a repeated name writes its processes twice
                // and a name with no match writes nothing.
                foreach (string name in processNames)
                {
                    // Write the information back to Windows PowerShell.
                    WriteObject(Process.GetProcessesByName(name), true);
                }
            }
        }
    }
}
