// Stand-in for System.Management.Automation.Runspaces (PowerShell): runspaces (local MSOnline, remote Exchange Online), pipelines and commands.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Stubs.Office365;
using Stubs.PowerShell;

namespace System.Management.Automation.Runspaces
{
    /// <summary>
    /// Sessions here only route command lists to CommandEngine: Commands picks the table from the
    /// connection or the imported modules, and Invoke refuses until Open has run.
    /// </summary>
    public enum AuthenticationMechanism
    {
        Default = 0,
        Basic = 1
    }

    /// <summary>What a local runspace starts with: the core commands, plus the modules imported.</summary>
    public class InitialSessionState
    {
        internal readonly List<string> m_lstModules = new List<string>();

        private InitialSessionState() { }

        /// <summary>
        /// Unlike PowerShell's default state, which loads many built-in commands, this one gives
        /// only the core table, that is Write-Output.
        /// </summary>
        public static InitialSessionState CreateDefault()
        {
            return new InitialSessionState();
        }

        public void ImportPSModule(string[] name)
        {
            m_lstModules.AddRange(name);
        }
    }

    /// <summary>A remote session endpoint: Exchange Online's remote PowerShell.</summary>
    public sealed class WSManConnectionInfo
    {
        /// <summary>
        /// The shell URI is ignored here, while PowerShell uses it to choose the remote shell.
        /// </summary>
        public WSManConnectionInfo(Uri uri, string shellUri, PSCredential credential)
        {
            ConnectionUri = uri;
            Credential = credential;
            AuthenticationMechanism = AuthenticationMechanism.Default;
            MaximumConnectionRedirectionCount = 5;
            CancelTimeout = 60 * 1000;
        }

        public Uri ConnectionUri { get; private set; }
        public PSCredential Credential { get; private set; }
        public AuthenticationMechanism AuthenticationMechanism { get; set; }
        public int MaximumConnectionRedirectionCount { get; set; }
        public int CancelTimeout { get; set; }
    }

    public static class RunspaceFactory
    {
        public static Runspace CreateRunspace(InitialSessionState initialSessionState)
        {
            return new Runspace(initialSessionState, null);
        }

        public static Runspace CreateRunspace(WSManConnectionInfo connectionInfo)
        {
            return new Runspace(null, connectionInfo);
        }
    }

    /// <summary>
    /// A session: local (the core commands and the imported modules' commands) or remote (the
    /// Exchange Online commands, once Open has checked the credential against the tenant).
    /// </summary>
    public class Runspace : IDisposable
    {
        #region Variables Holder.
        internal readonly InitialSessionState m_objSessionState;
        internal readonly WSManConnectionInfo m_objConnection;
        internal bool m_bOpen;
        // The account Connect-MsolService signed in (local MSOnline sessions).
        internal string m_strMsolUser;
        #endregion Variables Holder.

        internal Runspace(InitialSessionState p_objSessionState, WSManConnectionInfo p_objConnection)
        {
            m_objSessionState = p_objSessionState;
            m_objConnection = p_objConnection;
        }

        public void Open()
        {
            if (m_objConnection != null)
            {
                PSCredential l_objCredential = m_objConnection.Credential;
                // The stub makes no network connection: it only checks the name and password
                // against the tenant, ignoring AuthenticationMechanism.
                if (l_objCredential == null || !Tenant.Current.CheckCredential(l_objCredential.UserName, l_objCredential.PlainPassword()))
                    throw new RuntimeException("Connecting to remote server " + m_objConnection.ConnectionUri.Host
                        + " failed with the following error message : Access is denied.");
            }
            m_bOpen = true;
        }

        /// <summary>
        /// Unlike PowerShell, where a closed runspace cannot be opened again, calling Open after
        /// Close or Dispose works here.
        /// </summary>
        public void Close()
        {
            m_bOpen = false;
        }

        public void Dispose()
        {
            Close();
        }

        public Pipeline CreatePipeline()
        {
            return new Pipeline(this);
        }

        /// <summary>The commands this session knows, by name (case-insensitive).</summary>
        internal Dictionary<string, Type> Commands()
        {
            if (m_objConnection != null) return CommandEngine.Known("Exchange");
            return CommandEngine.Known(m_objSessionState.m_lstModules.ToArray());
        }

        internal Collection<PSObject> Invoke(IEnumerable<Command> p_lstCommands, List<ErrorRecord> p_lstErrors)
        {
            if (!m_bOpen)
                throw new RuntimeException("The runspace is not open.");
            return CommandEngine.Invoke(this, p_lstCommands, p_lstErrors);
        }
    }

    public class Pipeline
    {
        private readonly Runspace m_objRunspace;
        private readonly List<ErrorRecord> m_lstErrors = new List<ErrorRecord>();

        internal Pipeline(Runspace p_objRunspace)
        {
            m_objRunspace = p_objRunspace;
            Commands = new CommandCollection();
            Error = new PipelineReader<object>(m_lstErrors);
        }

        public CommandCollection Commands { get; private set; }

        /// <summary>The non-terminating errors the commands wrote.</summary>
        public PipelineReader<object> Error { get; private set; }

        public Collection<PSObject> Invoke()
        {
            return m_objRunspace.Invoke(Commands, m_lstErrors);
        }
    }

    public class PipelineReader<T>
    {
        private readonly IList<ErrorRecord> m_lstSource;
        internal PipelineReader(IList<ErrorRecord> p_lstSource) { m_lstSource = p_lstSource; }

        public Collection<T> ReadToEnd()
        {
            Collection<T> l_colResult = new Collection<T>(m_lstSource.Cast<T>().ToList());
            m_lstSource.Clear();
            return l_colResult;
        }
    }

    public sealed class CommandCollection : Collection<Command>
    {
    }

    public sealed class Command
    {
        public Command(string command)
        {
            CommandText = command;
            Parameters = new CommandParameterCollection();
        }

        public string CommandText { get; private set; }
        public CommandParameterCollection Parameters { get; private set; }
    }

    public sealed class CommandParameter
    {
        public CommandParameter(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }
        public object Value { get; private set; }
    }

    public sealed class CommandParameterCollection : Collection<CommandParameter>
    {
        public void Add(string name, object value)
        {
            Add(new CommandParameter(name, value));
        }
    }
}
