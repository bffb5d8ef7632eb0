// Stand-in for the MSOnline and Exchange Online cmdlets (PowerShell): each runs against the Office 365 tenant stand-in and writes it back.
using System;
using System.Globalization;
using System.Linq;
using System.Management.Automation;
using System.Net.Mail;
using Stubs.Office365;

namespace Stubs.PowerShell
{
    /// <summary>What the tenant cmdlets share: the tenant in use and the records they write.</summary>
    internal abstract class TenantCmdlet : Cmdlet
    {
        /// <summary>
        /// The cmdlets here limit UsageLocation only to two letters (see CheckUsageLocation), so
        /// "ZZ" passes, while the MSOnline service accepts only ISO 3166 country codes.
        /// </summary>
        private static readonly Random s_objRandom = new Random();

        protected Tenant TenantInUse { get { return Tenant.Current; } }

        /// <summary>MSOnline cmdlets need Connect-MsolService first in the same session.</summary>
        protected TenantUser MsolUser()
        {
            TenantUser l_objUser = m_objRunspace.m_strMsolUser == null ? null : TenantInUse.FindUser(m_objRunspace.m_strMsolUser);
            if (l_objUser == null)
                WriteError("You must call the Connect-MsolService cmdlet before calling any other cmdlets.");
            return l_objUser;
        }

        protected bool MsolAdmin()
        {
            TenantUser l_objUser = MsolUser();
            if (l_objUser != null && !l_objUser.IsAdmin)
                WriteError("Access Denied. You do not have permissions to call this cmdlet.");
            return l_objUser != null && l_objUser.IsAdmin;
        }

        protected bool CheckUsageLocation(string p_strUsageLocation)
        {
            if (string.IsNullOrEmpty(p_strUsageLocation) || (p_strUsageLocation.Length == 2 && p_strUsageLocation.All(char.IsLetter)))
                return true;
            WriteError("Invalid value for parameter. Parameter Name: UsageLocation.");
            return false;
        }

        protected void NotFound(string p_strIdentity)
        {
            WriteError("The operation couldn't be performed because object '" + p_strIdentity + "' couldn't be found.");
        }

        /// <summary>A password as the service generates one: a capital, two small letters, five digits.</summary>
        protected static string NewPassword()
        {
            lock (s_objRandom)
            {
                return (char)('A' + s_objRandom.Next(26)) + "" + (char)('a' + s_objRandom.Next(26)) + (char)('a' + s_objRandom.Next(26))
                    + s_objRandom.Next(100000).ToString("00000");
            }
        }

        /// <summary>A size as Exchange shows it, e.g. "1.5 KB (1,536 bytes)".</summary>
        protected static string FormatSize(long p_lngBytes)
        {
            string[] l_arrUnits = { "B", "KB", "MB", "GB", "TB" };
            double l_dblSize = p_lngBytes;
            int l_intUnit = 0;
            while (l_dblSize >= 1024 && l_intUnit < l_arrUnits.Length - 1) { l_dblSize /= 1024; l_intUnit++; }
            return l_dblSize.ToString("0.###", CultureInfo.InvariantCulture) + " " + l_arrUnits[l_intUnit]
                + " (" + p_lngBytes.ToString("N0", CultureInfo.InvariantCulture) + " bytes)";
        }

        protected static PSObject UserRecord(TenantUser p_objUser, params object[] p_arrMore)
        {
            return new PSObject(p_objUser.UserPrincipalName, new object[] {
                "UserPrincipalName", p_objUser.UserPrincipalName, "DisplayName", p_objUser.DisplayName,
                "FirstName", p_objUser.FirstName, "LastName", p_objUser.LastName, "Department", p_objUser.Department,
                "Country", p_objUser.Country, "UsageLocation", p_objUser.UsageLocation }.Concat(p_arrMore).ToArray());
        }

        protected static PSObject RuleRecord(TransportRule p_objRule)
        {
            return new PSObject(p_objRule.Name, "Name", p_objRule.Name, "Identity", p_objRule.Name,
                "State", p_objRule.Enabled ? "Enabled" : "Disabled", "ApplyHtmlDisclaimerText", p_objRule.ApplyHtmlDisclaimerText);
        }
    }

    #region Core
    [Cmdlet("Write", "Output")]
    internal class WriteOutputCommand : TenantCmdlet
    {
        [Parameter(Mandatory = true, Position = 0)]
        public object[] InputObject { get; set; }

        protected override void ProcessRecord()
        {
            // Write-Output here is unchanged in effect from the PowerShell one: the array is
            // enumerated, so each element goes down the pipeline as its own object.
            WriteObject(InputObject, true);
        }
    }
    #endregion Core

    #region MSOnline
    [Cmdlet("Connect", "MsolService")]
    internal class ConnectMsolServiceCommand : TenantCmdlet
    {
        [Parameter(Mandatory = true)]
        public PSCredential Credential { get; set; }

        protected override void ProcessRecord()
        {
            // Credential is mandatory in this stub, whereas the real Connect-MsolService takes it
            // as optional and shows an interactive sign-in when it is left out.
            if (TenantInUse.CheckCredential(Credential.UserName, Credential.PlainPassword()))
                m_objRunspace.m_strMsolUser = Credential.UserName;
            else
                WriteError("Authentication Error: Bad username or password.");
        }
    }

    [Cmdlet("New", "MsolUser")]
    internal class NewMsolUserCommand : TenantCmdlet
    {
        [Parameter(Mandatory = true)] public string UserPrincipalName { get; set; }
        [Parameter(Mandatory = true)] public string DisplayName { get; set; }
        [Parameter] public string FirstName { get; set; }
        [Parameter] public string LastName { get; set; }
        [Parameter] public string Country { get; set; }
        [Parameter] public string Department { get; set; }
        [Parameter] public string UsageLocation { get; set; }

        protected override void ProcessRecord()
        {
            if (!MsolAdmin() || !CheckUsageLocation(UsageLocation)) return;
            int l_intAt = UserPrincipalName.IndexOf('@');
            if (l_intAt <= 0 || l_intAt == UserPrincipalName.Length - 1 || UserPrincipalName.Contains(" "))
            {
                WriteError("Invalid value for parameter. Parameter Name: UserPrincipalName.");
                return;
            }
            if (TenantInUse.FindUser(UserPrincipalName) != null || TenantInUse.FindMailbox(UserPrincipalName) != null)
            {
                WriteError("The user principal name '" + UserPrincipalName + "' is already used by another user.");
                return;
            }
            // New-MsolUser in MSOnline takes a -Password and generates one only when none is
            // given; this stub has no Password parameter and always generates the password.
            TenantUser l_objUser = new TenantUser
            {
                UserPrincipalName = UserPrincipalName, DisplayName = DisplayName, FirstName = FirstName, LastName = LastName,
                Country = Country, Department = Department, UsageLocation = UsageLocation, Password = NewPassword()
            };
            TenantInUse.Users.Add(l_objUser);
            // The stub gives every new user a mailbox at once, while Exchange Online creates one
            // only after the user is assigned a licence that includes Exchange.
            TenantInUse.Mailboxes.Add(new Mailbox { PrimarySmtpAddress = UserPrincipalName, Name = UserPrincipalName.Substring(0, l_intAt), DisplayName = DisplayName });
            TenantInUse.Save();
            WriteObject(UserRecord(l_objUser, "Password", l_objUser.Password));
        }
    }

    [Cmdlet("Set", "MsolUser")]
    internal class SetMsolUserCommand : TenantCmdlet
    {
        [Parameter(Mandatory = true)] public string UserPrincipalName { get; set; }
        [Parameter] public string DisplayName { get; set; }
        [Parameter] public string FirstName { get; set; }
        [Parameter] public string LastName { get; set; }
        [Parameter] public string Country { get; set; }
        [Parameter] public string Department { get; set; }
        [Parameter] public string UsageLocation { get; set; }

        protected override void ProcessRecord()
        {
            if (!MsolAdmin() || !CheckUsageLocation(UsageLocation)) return;
            TenantUser l_objUser = TenantInUse.FindUser(UserPrincipalName);
            if (l_objUser == null)
            {
                WriteError("User Not Found.  User: " + UserPrincipalName + ".");
                return;
            }
            // Parameters not given (null) leave the value as it is.
            if (DisplayName != null)
            {
                l_objUser.DisplayName = DisplayName;
                Mailbox l_objMailbox = TenantInUse.FindMailbox(l_objUser.UserPrincipalName);
                if (l_objMailbox != null) l_objMailbox.DisplayName = DisplayName;
            }
            l_objUser.FirstName = FirstName ?? l_objUser.FirstName;
            l_objUser.LastName = LastName ?? l_objUser.LastName;
            l_objUser.Country = Country ?? l_objUser.Country;
            l_objUser.Department = Department ?? l_objUser.Department;
            l_objUser.UsageLocation = UsageLocation ?? l_objUser.UsageLocation;
            TenantInUse.Save();
        }
    }

    [Cmdlet("Get", "MsolUser")]
    internal class GetMsolUserCommand : TenantCmdlet
    {
        protected override void ProcessRecord()
        {
            if (MsolUser() == null) return;
            // Every user is written here; the real Get-MsolUser stops at 500 results unless -All
            // or a larger -MaxResults is given.
            foreach (TenantUser l_objUser in TenantInUse.Users)
                WriteObject(UserRecord(l_objUser));
        }
    }
    #endregion MSOnline

    #region Exchange Online
    [Cmdlet("Get", "Mailbox")]
    internal class GetMailboxCommand : TenantCmdlet
    {
        [Parameter(Position = 0)] public string Identity { get; set; }
        [Parameter] public string RecipientTypeDetails { get; set; }

        protected override void ProcessRecord()
        {
            // All mailboxes come back here, whereas Exchange Online's Get-Mailbox returns at most
            // 1000 unless -ResultSize asks for more.
            Mailbox[] l_arrMailboxes = TenantInUse.Mailboxes.ToArray();
            if (Identity != null)
            {
                Mailbox l_objMailbox = TenantInUse.FindMailbox(Identity);
                if (l_objMailbox == null) { NotFound(Identity); return; }
                l_arrMailboxes = new[] { l_objMailbox };
            }
            // Every mailbox of the tenant is a user mailbox.
            if (RecipientTypeDetails != null && !string.Equals(RecipientTypeDetails, "UserMailbox", StringComparison.OrdinalIgnoreCase))
                return;
            foreach (Mailbox l_objMailbox in l_arrMailboxes)
            {
                WriteObject(new PSObject(l_objMailbox.Name, "Name", l_objMailbox.Name, "Alias", l_objMailbox.Name, "Identity", l_objMailbox.Name,
                    "DisplayName", l_objMailbox.DisplayName, "PrimarySmtpAddress", l_objMailbox.PrimarySmtpAddress,
                    "UserPrincipalName", l_objMailbox.PrimarySmtpAddress, "RecipientTypeDetails", "UserMailbox",
                    "ProhibitSendQuota", l_objMailbox.ProhibitSendQuota));
            }
        }
    }

    [Cmdlet("Get", "MailboxStatistics")]
    internal class GetMailboxStatisticsCommand : TenantCmdlet
    {
        [Parameter(Mandatory = true, Position = 0)] public string Identity { get; set; }

        protected override void ProcessRecord()
        {
            Mailbox l_objMailbox = TenantInUse.FindMailbox(Identity);
            if (l_objMailbox == null) { NotFound(Identity); return; }
            WriteObject(new PSObject(l_objMailbox.DisplayName, "DisplayName", l_objMailbox.DisplayName,
                "ItemCount", l_objMailbox.Folders.Sum(f => f.Items.Count), "TotalItemSize", FormatSize(l_objMailbox.TotalItemSize()),
                "LastLogonTime", l_objMailbox.LastLogonTime.HasValue ? (object)l_objMailbox.LastLogonTime.Value : null));
        }
    }

    [Cmdlet("New", "MailContact")]
    internal class NewMailContactCommand : TenantCmdlet
    {
        [Parameter(Mandatory = true)] public string Name { get; set; }
        [Parameter(Mandatory = true)] public string ExternalEmailAddress { get; set; }
        [Parameter] public string OrganizationalUnit { get; set; }
        [Parameter] public string Alias { get; set; }

        protected override void ProcessRecord()
        {
            string l_strAddress = ExternalEmailAddress.StartsWith("SMTP:", StringComparison.OrdinalIgnoreCase) ? ExternalEmailAddress.Substring(5) : ExternalEmailAddress;
            bool l_bValid;
            try { l_bValid = new MailAddress(l_strAddress).Address == l_strAddress && l_strAddress.Substring(l_strAddress.IndexOf('@')).Contains("."); }
            catch (FormatException) { l_bValid = false; }
            if (!l_bValid)
            {
                WriteError("The address '" + ExternalEmailAddress + "' is invalid: it isn't a valid SMTP address.");
                return;
            }
            if (TenantInUse.MailContacts.Any(c => string.Equals(c.Name, Name, StringComparison.OrdinalIgnoreCase))
                || TenantInUse.Mailboxes.Any(m => string.Equals(m.Name, Name, StringComparison.OrdinalIgnoreCase)))
            {
                WriteError("The name \"" + Name + "\" is already being used. Please try another name.");
                return;
            }
            if (TenantInUse.MailContacts.Any(c => string.Equals(c.ExternalEmailAddress, l_strAddress, StringComparison.OrdinalIgnoreCase))
                || TenantInUse.FindMailbox(l_strAddress) != null)
            {
                WriteError("The proxy address \"SMTP:" + l_strAddress + "\" is already being used.");
                return;
            }
            MailContact l_objContact = new MailContact
            {
                Name = Name, ExternalEmailAddress = l_strAddress, OrganizationalUnit = OrganizationalUnit,
                Alias = Alias ?? new string(Name.Where(char.IsLetterOrDigit).ToArray())
            };
            TenantInUse.MailContacts.Add(l_objContact);
            TenantInUse.Save();
            WriteObject(new PSObject(l_objContact.Name, "Name", l_objContact.Name, "DisplayName", l_objContact.Name, "Alias", l_objContact.Alias,
                "ExternalEmailAddress", "SMTP:" + l_objContact.ExternalEmailAddress, "PrimarySmtpAddress", l_objContact.ExternalEmailAddress,
                "OrganizationalUnit", l_objContact.OrganizationalUnit));
        }
    }

    [Cmdlet("Add", "DistributionGroupMember")]
    internal class AddDistributionGroupMemberCommand : TenantCmdlet
    {
        [Parameter(Mandatory = true, Position = 0)] public string Identity { get; set; }
        [Parameter(Mandatory = true)] public string Member { get; set; }

        protected override void ProcessRecord()
        {
            // The group is found by its name only; Exchange Online's Identity also accepts a
            // group's alias, email address or other identifiers.
            DistributionGroup l_objGroup = TenantInUse.DistributionGroups.FirstOrDefault(g => string.Equals(g.Name, Identity, StringComparison.OrdinalIgnoreCase));
            if (l_objGroup == null) { NotFound(Identity); return; }
            // A member is a recipient of the tenant: a mailbox or a mail contact, kept by its address.
            Mailbox l_objMailbox = TenantInUse.FindMailbox(Member);
            MailContact l_objContact = TenantInUse.MailContacts.FirstOrDefault(c => string.Equals(c.ExternalEmailAddress, Member, StringComparison.OrdinalIgnoreCase)
                || string.Equals(c.Name, Member, StringComparison.OrdinalIgnoreCase) || string.Equals(c.Alias, Member, StringComparison.OrdinalIgnoreCase));
            string l_strAddress = l_objMailbox != null ? l_objMailbox.PrimarySmtpAddress : l_objContact != null ? l_objContact.ExternalEmailAddress : null;
            if (l_strAddress == null)
            {
                WriteError("Couldn't find object \"" + Member + "\". Please make sure that it was spelled correctly or specify a different object.");
                return;
            }
            if (l_objGroup.Members.Contains(l_strAddress, StringComparer.OrdinalIgnoreCase))
            {
                WriteError("The recipient \"" + l_strAddress + "\" is already a member of the group \"" + l_objGroup.Name + "\".");
                return;
            }
            l_objGroup.Members.Add(l_strAddress);
            TenantInUse.Save();
        }
    }

    [Cmdlet("Get", "TransportRule")]
    internal class GetTransportRuleCommand : TenantCmdlet
    {
        protected override void ProcessRecord()
        {
            foreach (TransportRule l_objRule in TenantInUse.TransportRules)
                WriteObject(RuleRecord(l_objRule));
        }
    }

    [Cmdlet("Disable", "TransportRule")]
    internal class DisableTransportRuleCommand : TenantCmdlet
    {
        [Parameter(Mandatory = true, Position = 0)] public string Identity { get; set; }
        // Disabling asks for confirmation unless -Confirm:$false; a remote session cannot answer.
        [Parameter] public bool Confirm { get; set; } = true;

        protected override void ProcessRecord()
        {
            TransportRule l_objRule = TenantInUse.TransportRules.FirstOrDefault(r => string.Equals(r.Name, Identity, StringComparison.OrdinalIgnoreCase));
            if (l_objRule == null) { NotFound(Identity); return; }
            if (Confirm)
            {
                WriteError("A command that prompts the user failed because the host program or the command type does not support user interaction.");
                return;
            }
            l_objRule.Enabled = false;
            TenantInUse.Save();
        }
    }

    [Cmdlet("New", "TransportRule")]
    internal class NewTransportRuleCommand : TenantCmdlet
    {
        [Parameter(Mandatory = true, Position = 0)] public string Name { get; set; }
        [Parameter] public string ApplyHtmlDisclaimerText { get; set; }

        protected override void ProcessRecord()
        {
            if (TenantInUse.TransportRules.Any(r => string.Equals(r.Name, Name, StringComparison.OrdinalIgnoreCase)))
            {
                WriteError("A transport rule with the name '" + Name + "' already exists.");
                return;
            }
            TransportRule l_objRule = new TransportRule { Name = Name, ApplyHtmlDisclaimerText = ApplyHtmlDisclaimerText };
            TenantInUse.TransportRules.Add(l_objRule);
            TenantInUse.Save();
            WriteObject(RuleRecord(l_objRule));
        }
    }
    #endregion Exchange Online
}
