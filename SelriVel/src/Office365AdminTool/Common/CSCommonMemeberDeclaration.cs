/*
 * Holds shared declarations: a numbered list of views and, nested in CommonMember, an operation
 * kind plus two plain record holders for internal and external users. The holders are only string
 * fields behind get/set pairs, with no checks or conversions, so whatever a caller stores is read
 * back unchanged and unset fields stay null.
 */
namespace SelriVel.Office365AdminTool.Common
{
    /// <summary>
    /// Each member has an explicit, distinct value from 0 to 8, so an int casts back directly, e.g.
    /// (VIEW_TYPE_NAME)6 gives GlobalAddressBook, and default(VIEW_TYPE_NAME) is MainForm.
    /// </summary>
    public enum VIEW_TYPE_NAME { 
        MainForm = 0,
        SignInCrential = 1,
        CMDLetsSupport=2,
        AddNewUserToGDL = 3,
        ListMailBoxUserControl = 4,
        AddSignature = 5,
        GlobalAddressBook = 6,
        AddDisclaimerText = 7,
        AddExternalContact = 8
    }
}

namespace SelriVel.WindowPowerShellCMDLetManager
{
    public class CommonMember
    {
        /// <summary>
        /// None is listed first and so has value 0, making it what an uninitialised field of this
        /// type holds.
        /// </summary>
        public enum UserOpertaionType {None,Save,Update}

        /// <summary>
        /// Seven string properties for a new user record; because it is nested, its full name is
        /// CommonMember.AddUserInfoMaintatiner.
        /// </summary>
        public class AddUserInfoMaintatiner
        {
            private string m_strUserPrincipalName;
            private string m_strUserFirstName;
            private string m_strUserLastName;
            private string m_strUserDisplayName;
            private string m_strUserDepartment;
            private string m_strUserCountry;
            private string m_strUsgaeLocation;

            public string USER_PRINCIPAL_NAME
            {
                get { return m_strUserPrincipalName; }
                set { m_strUserPrincipalName = value; }
            }
            public string USER_FIRST_NAME
            {
                get { return m_strUserFirstName; }
                set { m_strUserFirstName = value; }
            }
            public string USER_LAST_NAME
            {
                get { return m_strUserLastName; }
                set { m_strUserLastName = value; }
            }
            public string USER_DISPLAY_NAME
            {
                get { return m_strUserDisplayName; }
                set { m_strUserDisplayName = value; }
            }
            public string USER_DEPATMENT
            {
                get { return m_strUserDepartment; }
                set { m_strUserDepartment = value; }
            }
            public string USER_COUNTRY
            {
                get { return m_strUserCountry; }
                set { m_strUserCountry = value; }
            }
            public string USER_USAGE_LOCATION
            {
                get { return m_strUsgaeLocation; }
                set { m_strUsgaeLocation = value; }
            }
        }

        /// <summary>
        /// Four string properties for an external contact record, used the same way as the holder
        /// above.
        /// </summary>
        public class AddExternalUserInfoMaintatiner
        {
            private string m_strUserName;
            private string m_strUserEmailID;
            private string m_strOrganisationUnit;
            private string m_strAlias;

            public string USER_NAME
            {
                get { return m_strUserName; }
                set { m_strUserName = value; }
            }
            public string USER_EMAIL_ID
            {
                get { return m_strUserEmailID; }
                set { m_strUserEmailID = value; }
            }
            public string USER_ORGANISATION_UNIT
            {
                get { return m_strOrganisationUnit; }
                set { m_strOrganisationUnit = value; }
            }

            /// <summary>
            /// Backed by m_strAlias, so this property carries the alias value.
            /// </summary>
            public string USER_ALTERNATIVE_NAME
            {
                get { return m_strAlias; }
                set { m_strAlias = value; }
            }
        }
    }
}
