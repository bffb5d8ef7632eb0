// Stand-in for System.Management.Automation (PowerShell): the PowerShell class and PSCommand, running commands in a runspace.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Management.Automation.Runspaces;

namespace System.Management.Automation
{
    /// <summary>The commands a PowerShell instance runs, each with its parameters.</summary>
    public sealed class PSCommand
    {
        internal readonly List<Command> m_lstCommands = new List<Command>();

        public PSCommand AddCommand(string command)
        {
            return AddCommand(new Command(command));
        }

        public PSCommand AddCommand(Command command)
        {
            m_lstCommands.Add(command);
            return this;
        }

        public PSCommand AddParameter(string parameterName, object value)
        {
            if (m_lstCommands.Count == 0)
                throw new InvalidOperationException("A command is required to add a parameter. A command must be added to the PowerShell instance before adding a parameter.");
            m_lstCommands[m_lstCommands.Count - 1].Parameters.Add(parameterName, value);
            return this;
        }

        public void Clear()
        {
            m_lstCommands.Clear();
        }
    }

    public sealed class PowerShell : IDisposable
    {
        #region Variables Holder.
        private readonly PSCommand m_objCommands = new PSCommand();
        // Non-terminating errors of the last Invoke.
        private readonly List<ErrorRecord> m_lstErrors = new List<ErrorRecord>();
        private bool m_bDisposed;
        #endregion Variables Holder.

        private PowerShell() { }

        public static PowerShell Create()
        {
            return new PowerShell();
        }

        public Runspace Runspace { get; set; }

        public PSCommand Commands
        {
            get { return m_objCommands; }
        }

        public PowerShell AddCommand(string cmdlet)
        {
            m_objCommands.AddCommand(cmdlet);
            return this;
        }

        public PowerShell AddParameter(string parameterName, object value)
        {
            m_objCommands.AddParameter(parameterName, value);
            return this;
        }

        /// <summary>Runs the commands in the runspace (a fresh local one when none is set).</summary>
        public Collection<PSObject> Invoke()
        {
            if (m_bDisposed)
                throw new ObjectDisposedException("PowerShell");
            if (Runspace == null)
            {
                Runspace = RunspaceFactory.CreateRunspace(InitialSessionState.CreateDefault());
                Runspace.Open();
            }
            m_lstErrors.Clear();
            return Runspace.Invoke(m_objCommands.m_lstCommands, m_lstErrors);
        }

        /// <summary>Commands run to the end within Invoke, so there is nothing running to stop.</summary>
        public void Stop()
        {
            if (m_bDisposed)
                throw new ObjectDisposedException("PowerShell");
        }

        public void Dispose()
        {
            m_bDisposed = true;
        }
    }
}
