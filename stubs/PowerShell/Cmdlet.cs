// Stand-in for System.Management.Automation (PowerShell): Cmdlet, CmdletAttribute, ParameterAttribute, ValidateNotNullOrEmptyAttribute, VerbsCommon.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Management.Automation.Runspaces;

namespace System.Management.Automation
{
    /// <summary>
    /// Imitates PowerShell's cmdlet base, but Run calls only ProcessRecord; unlike PowerShell,
    /// there is no BeginProcessing or EndProcessing step around it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class CmdletAttribute : Attribute
    {
        public CmdletAttribute(string verbName, string nounName) { VerbName = verbName; NounName = nounName; }
        public string VerbName { get; private set; }
        public string NounName { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class ParameterAttribute : Attribute
    {
        public ParameterAttribute() { Position = int.MinValue; }
        public int Position { get; set; }
        public bool Mandatory { get; set; }
    }

    /// <summary>
    /// Unlike PowerShell, which rejects null or empty arguments for a parameter marked this way,
    /// this stub attribute is empty, and the binder here never reads it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class ValidateNotNullOrEmptyAttribute : Attribute
    {
    }

    public static class VerbsCommon
    {
        public const string Get = "Get";
    }

    /// <summary>
    /// A command: ProcessRecord writes its output with WriteObject. Run by a runspace for the
    /// commands it knows, or directly by Invoke.
    /// </summary>
    public abstract class Cmdlet
    {
        #region Variables Holder.
        // The runspace the command runs in (null when invoked directly).
        internal Runspace m_objRunspace;
        private List<object> m_lstOutput;
        private List<ErrorRecord> m_lstErrors;
        #endregion Variables Holder.

        protected virtual void ProcessRecord()
        {
        }

        public void WriteObject(object sendToPipeline)
        {
            WriteObject(sendToPipeline, false);
        }

        public void WriteObject(object sendToPipeline, bool enumerateCollection)
        {
            if (m_lstOutput == null)
                throw new InvalidOperationException("WriteObject can only be called while the command runs.");
            if (enumerateCollection && sendToPipeline is IEnumerable && !(sendToPipeline is string))
            {
                foreach (object l_objItem in (IEnumerable)sendToPipeline)
                    m_lstOutput.Add(l_objItem);
            }
            else
            {
                m_lstOutput.Add(sendToPipeline);
            }
        }

        /// <summary>Writes a non-terminating error; a directly invoked command has no error stream, so it throws.</summary>
        internal void WriteError(string p_strMessage)
        {
            if (m_lstErrors == null)
                throw new RuntimeException(p_strMessage);
            m_lstErrors.Add(new ErrorRecord(new RuntimeException(p_strMessage)));
        }

        internal List<object> Run(List<ErrorRecord> p_lstErrors)
        {
            m_lstOutput = new List<object>();
            m_lstErrors = p_lstErrors;
            try
            {
                ProcessRecord();
                return m_lstOutput;
            }
            finally
            {
                m_lstOutput = null;
                m_lstErrors = null;
            }
        }

        public IEnumerable Invoke()
        {
            return Run(null);
        }

        public IEnumerable<T> Invoke<T>()
        {
            return Run(null).Cast<T>().ToList();
        }
    }
}
