using System;
using System.Diagnostics;
using System.Linq;
using SelriVel.WindowPowerShellCMDLetManager;
using Stubs.Office365;

namespace PowerShellLayerExample
{
    /// <summary>
    /// Does a caller's part for the PowerShell layer's calls that no screen reaches: the Get-Proc
    /// cmdlet through Invoke, and Office365ShellManager signing in, listing the mailboxes and
    /// adding the contacts to the distribution group "test".
    /// Usage: PowerShellLayerExample.exe [user name] [password] (the seeded admin by default).
    /// </summary>
    internal static class Program
    {
        private static int Main(string[] p_arrArgs)
        {
            string l_strUserName = p_arrArgs.Length > 0 ? p_arrArgs[0] : "admin@contoso.onmicrosoft.com";
            string l_strPassword = p_arrArgs.Length > 1 ? p_arrArgs[1] : "Adm1n!Pass";

            #region Get-Proc
            GetProcCommand l_objGetProc = new GetProcCommand();
            l_objGetProc.Name = new[] { Process.GetCurrentProcess().ProcessName };
            foreach (Process l_objProcess in l_objGetProc.Invoke<Process>())
                Console.WriteLine("Get-Proc -Name {0}: process {1}", l_objProcess.ProcessName, l_objProcess.Id);
            l_objGetProc.Name = null;
            Console.WriteLine("Get-Proc: {0} processes running", l_objGetProc.Invoke().Cast<object>().Count());
            #endregion Get-Proc

            #region Office365ShellManager
            Office365ShellManager l_objShell = new Office365ShellManager(l_strUserName, l_strPassword);
            string l_strError = l_objShell.AuthenticationOffice365();
            if (!string.IsNullOrEmpty(l_strError))
            {
                Console.WriteLine("Sign-in refused: " + l_strError);
                return 1;
            }
            Console.WriteLine("Signed in as " + l_strUserName);

            Console.WriteLine("Mailboxes:");
            l_objShell.CreateRunSpace();

            // The group takes recipients of the tenant: the two addresses the layer adds become
            // mail contacts first (an existing one is reported and left as it is).
            foreach (string l_strAddress in new[] { "testuser1@somecompany.example", "testuser2@somecompany.example" })
            {
                CommonMember.AddExternalUserInfoMaintatiner l_objContact = new CommonMember.AddExternalUserInfoMaintatiner();
                l_objContact.USER_NAME = l_strAddress.Substring(0, l_strAddress.IndexOf('@'));
                l_objContact.USER_EMAIL_ID = l_strAddress;
                Console.WriteLine("New-MailContact {0}: {1}", l_strAddress,
                    l_objShell.AddExternalContactToGDL(l_objContact).Count == 1 ? "added" : "not added (already there?)");
            }
            l_objShell.AddContactsToDistributionGroup();
            l_objShell.CloseRunSpace();

            Tenant l_objTenant = Tenant.Load(Tenant.Current.FilePath);
            Console.WriteLine("Group \"test\" in {0}: {1}", l_objTenant.FilePath,
                string.Join(", ", l_objTenant.DistributionGroups.First(g => g.Name == "test").Members));
            #endregion Office365ShellManager
            return 0;
        }
    }
}
