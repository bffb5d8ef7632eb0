// Stand-in for the PowerShell engine (System.Management.Automation): finds a command by name and binds its parameters, as PowerShell does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Management.Automation;
using System.Management.Automation.Runspaces;
using System.Reflection;
using Stubs.Office365;

namespace Stubs.PowerShell
{
    /// <summary>
    /// Imitates PowerShell's command lookup and parameter binding: Invoke looks up each command's
    /// type in the session's table, Bind creates the cmdlet and sets its parameter properties, and
    /// the cmdlet then runs under the tenant's lock.
    /// </summary>
    internal static class CommandEngine
    {
        #region Command Tables
        // Every session knows the core commands; "MSOnline" is a module a local session imports,
        // "Exchange" is what the remote Exchange Online session offers.
        private static readonly Dictionary<string, Type[]> s_dicModules = new Dictionary<string, Type[]>(StringComparer.OrdinalIgnoreCase)
        {
            { "Core", new[] { typeof(WriteOutputCommand) } },
            { "MSOnline", new[] { typeof(ConnectMsolServiceCommand), typeof(NewMsolUserCommand), typeof(SetMsolUserCommand), typeof(GetMsolUserCommand) } },
            { "Exchange", new[] { typeof(GetMailboxCommand), typeof(GetMailboxStatisticsCommand), typeof(NewMailContactCommand),
                                  typeof(AddDistributionGroupMemberCommand), typeof(GetTransportRuleCommand),
                                  typeof(DisableTransportRuleCommand), typeof(NewTransportRuleCommand) } }
        };
        #endregion Command Tables

        /// <summary>The commands of the core and the given modules, by "Verb-Noun" (case-insensitive).</summary>
        internal static Dictionary<string, Type> Known(params string[] p_arrModules)
        {
            Dictionary<string, Type> l_dicCommands = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
            foreach (string l_strModule in new[] { "Core" }.Concat(p_arrModules))
            {
                Type[] l_arrTypes;
                if (!s_dicModules.TryGetValue(l_strModule, out l_arrTypes)) continue;
                foreach (Type l_objType in l_arrTypes)
                {
                    CmdletAttribute l_objName = (CmdletAttribute)l_objType.GetCustomAttributes(typeof(CmdletAttribute), false)[0];
                    l_dicCommands[l_objName.VerbName + "-" + l_objName.NounName] = l_objType;
                }
            }
            return l_dicCommands;
        }

        /// <summary>
        /// Runs the commands one after another against the tenant in use. Unknown commands and
        /// parameter binding faults throw (terminating); cmdlet errors go to p_lstErrors.
        /// </summary>
        internal static Collection<PSObject> Invoke(Runspace p_objRunspace, IEnumerable<Command> p_lstCommands, List<ErrorRecord> p_lstErrors)
        {
            Collection<PSObject> l_colResult = new Collection<PSObject>();
            Dictionary<string, Type> l_dicCommands = p_objRunspace.Commands();
            // Unlike a PowerShell pipeline, where one command's output feeds the next, each
            // command here runs on its own, and the outputs are just concatenated.
            foreach (Command l_objCommand in p_lstCommands.ToList())
            {
                Type l_objType;
                if (!l_dicCommands.TryGetValue(l_objCommand.CommandText ?? "", out l_objType))
                    throw new RuntimeException("The term '" + l_objCommand.CommandText + "' is not recognized as the name of a cmdlet, function, script file, or operable program. "
                        + "Check the spelling of the name, or if a path was included, verify that the path is correct and try again.");
                Cmdlet l_objCmdlet = Bind(l_objType, l_objCommand);
                l_objCmdlet.m_objRunspace = p_objRunspace;
                Tenant l_objTenant = Tenant.Current;
                lock (l_objTenant.SyncRoot)
                {
                    foreach (object l_objOutput in l_objCmdlet.Run(p_lstErrors))
                        l_colResult.Add(l_objOutput as PSObject ?? new PSObject(l_objOutput));
                }
            }
            return l_colResult;
        }

        private static Cmdlet Bind(Type p_objType, Command p_objCommand)
        {
            Cmdlet l_objCmdlet = (Cmdlet)Activator.CreateInstance(p_objType, true);
            List<PropertyInfo> l_lstParameters = p_objType.GetProperties().Where(p => p.IsDefined(typeof(ParameterAttribute), true)).ToList();
            HashSet<string> l_setBound = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            foreach (CommandParameter l_objParameter in p_objCommand.Parameters)
            {
                // A parameter name must match in full here, where PowerShell also accepts an
                // unambiguous prefix; a nameless (positional) parameter never matches, so it
                // throws.
                PropertyInfo l_objProperty = l_lstParameters.FirstOrDefault(p => string.Equals(p.Name, l_objParameter.Name, StringComparison.OrdinalIgnoreCase));
                if (l_objProperty == null)
                    throw new RuntimeException("A parameter cannot be found that matches parameter name '" + l_objParameter.Name + "'.");
                object l_objValue = ConvertTo(l_objParameter.Value, l_objProperty.PropertyType, l_objProperty.Name);
                if (IsMandatory(l_objProperty) && (l_objValue == null || "".Equals(l_objValue)))
                    throw new RuntimeException("Cannot bind argument to parameter '" + l_objProperty.Name + "' because it is "
                        + (l_objValue == null ? "null." : "an empty string."));
                l_objProperty.SetValue(l_objCmdlet, l_objValue, null);
                l_setBound.Add(l_objProperty.Name);
            }
            string[] l_arrMissing = l_lstParameters.Where(p => IsMandatory(p) && !l_setBound.Contains(p.Name)).Select(p => p.Name).ToArray();
            if (l_arrMissing.Length > 0)
                throw new RuntimeException("Cannot process command because of one or more missing mandatory parameters: " + string.Join(" ", l_arrMissing) + ".");
            return l_objCmdlet;
        }

        private static bool IsMandatory(PropertyInfo p_objProperty)
        {
            return ((ParameterAttribute)p_objProperty.GetCustomAttributes(typeof(ParameterAttribute), true)[0]).Mandatory;
        }

        private static object ConvertTo(object p_objValue, Type p_objTarget, string p_strName)
        {
            if (p_objValue is PSObject && p_objTarget != typeof(PSObject))
                p_objValue = ((PSObject)p_objValue).BaseObject;
            if (p_objValue == null || p_objTarget.IsInstanceOfType(p_objValue))
                return p_objValue;
            if (p_objTarget.IsArray)
            {
                IEnumerable l_objItems = p_objValue is IEnumerable && !(p_objValue is string) ? (IEnumerable)p_objValue : new[] { p_objValue };
                object[] l_arrItems = l_objItems.Cast<object>().Select(i => ConvertTo(i, p_objTarget.GetElementType(), p_strName)).ToArray();
                Array l_arrResult = Array.CreateInstance(p_objTarget.GetElementType(), l_arrItems.Length);
                Array.Copy(l_arrItems, l_arrResult, l_arrItems.Length);
                return l_arrResult;
            }
            try
            {
                if (p_objTarget == typeof(string)) return p_objValue.ToString();
                // PowerShell's own conversion also handles cases Convert.ChangeType does not, such
                // as a string to an enum; here such a value fails to bind.
                return Convert.ChangeType(p_objValue, p_objTarget, System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (Exception)
            {
                throw new RuntimeException("Cannot bind parameter '" + p_strName + "'. Cannot convert the \"" + p_objValue + "\" value of type \""
                    + p_objValue.GetType().FullName + "\" to type \"" + p_objTarget.FullName + "\".");
            }
        }
    }
}
