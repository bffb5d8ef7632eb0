// Stand-in for System.Management.Automation (PowerShell): PSObject and its properties, PSCredential, ErrorRecord, RuntimeException.
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security;

namespace System.Management.Automation
{
    /// <summary>A member of a PSObject: a name and a value.</summary>
    public abstract class PSMemberInfo
    {
        public string Name { get; protected set; }
        public abstract object Value { get; set; }
    }

    public abstract class PSPropertyInfo : PSMemberInfo
    {
    }

    /// <summary>A property held by the PSObject itself (what a cmdlet's output carries).</summary>
    public class PSNoteProperty : PSPropertyInfo
    {
        private object m_objValue;
        public PSNoteProperty(string p_strName, object p_objValue) { Name = p_strName; m_objValue = p_objValue; }
        public override object Value { get { return m_objValue; } set { m_objValue = value; } }
    }

    /// <summary>A public property of the wrapped .NET object.</summary>
    internal class PSAdaptedProperty : PSPropertyInfo
    {
        private readonly object m_objOwner;
        private readonly PropertyInfo m_objProperty;
        internal PSAdaptedProperty(object p_objOwner, PropertyInfo p_objProperty) { m_objOwner = p_objOwner; m_objProperty = p_objProperty; Name = p_objProperty.Name; }
        public override object Value { get { return m_objProperty.GetValue(m_objOwner, null); } set { m_objProperty.SetValue(m_objOwner, value, null); } }
    }

    /// <summary>Members by name, case-insensitive; an unknown name gives null.</summary>
    public class PSMemberInfoCollection<T> where T : PSMemberInfo
    {
        private readonly PSObject m_objOwner;
        internal PSMemberInfoCollection(PSObject p_objOwner) { m_objOwner = p_objOwner; }

        public T this[string p_strName]
        {
            get { return m_objOwner.FindProperty(p_strName) as T; }
        }
    }

    public class PSObject
    {
        private readonly object m_objBase;
        private readonly string m_strText;
        private readonly List<PSNoteProperty> m_lstNotes = new List<PSNoteProperty>();

        public PSObject(object p_objBase)
        {
            m_objBase = p_objBase;
        }

        /// <summary>A record as a cmdlet writes it: its identity (ToString) and its properties.</summary>
        internal PSObject(string p_strIdentity, params object[] p_arrNamesAndValues)
        {
            m_strText = p_strIdentity;
            for (int l_intIndex = 0; l_intIndex + 1 < p_arrNamesAndValues.Length; l_intIndex += 2)
                m_lstNotes.Add(new PSNoteProperty((string)p_arrNamesAndValues[l_intIndex], p_arrNamesAndValues[l_intIndex + 1]));
        }

        public object BaseObject { get { return m_objBase ?? this; } }

        public PSMemberInfoCollection<PSPropertyInfo> Properties
        {
            get { return new PSMemberInfoCollection<PSPropertyInfo>(this); }
        }

        internal PSPropertyInfo FindProperty(string p_strName)
        {
            foreach (PSNoteProperty l_objNote in m_lstNotes)
                if (string.Equals(l_objNote.Name, p_strName, StringComparison.OrdinalIgnoreCase))
                    return l_objNote;
            if (m_objBase == null) return null;
            PropertyInfo l_objProperty = m_objBase.GetType().GetProperty(p_strName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            return l_objProperty == null || l_objProperty.GetIndexParameters().Length > 0 ? null : new PSAdaptedProperty(m_objBase, l_objProperty);
        }

        public override string ToString()
        {
            if (m_strText != null) return m_strText;
            return m_objBase == null ? string.Empty : m_objBase.ToString();
        }
    }

    public sealed class PSCredential
    {
        public PSCredential(string p_strUserName, SecureString p_objPassword)
        {
            UserName = p_strUserName;
            Password = p_objPassword;
        }

        public string UserName { get; private set; }
        public SecureString Password { get; private set; }

        /// <summary>The password as plain text, for the tenant's credential check.</summary>
        internal string PlainPassword()
        {
            if (Password == null) return null;
            IntPtr l_ptrText = Marshal.SecureStringToGlobalAllocUnicode(Password);
            try { return Marshal.PtrToStringUni(l_ptrText); }
            finally { Marshal.ZeroFreeGlobalAllocUnicode(l_ptrText); }
        }
    }

    /// <summary>A non-terminating error a command wrote; ToString gives its message.</summary>
    public class ErrorRecord
    {
        public ErrorRecord(Exception p_objException) { Exception = p_objException; }
        public Exception Exception { get; private set; }
        public override string ToString() { return Exception.Message; }
    }

    /// <summary>A terminating error: unknown command, parameter binding, a closed runspace, a refused connection.</summary>
    public class RuntimeException : Exception
    {
        public RuntimeException(string p_strMessage) : base(p_strMessage) { }
    }
}
