/*
 * Holds three settable strings (a user name, a password and an error message), filled either one
 * at a time or all at once through the three-argument constructor.
 */
namespace SelriVel.Office365AdminTool.Events
{
    public class OnFailToGetOnlineUserInfo
    {
        public string USER_NAME
        {
            get;
            set;
        }

        public string USER_PASSWORD
        {
            get;
            set;
        }

        public string ERROR_MESSAGE
        {
            get;
            set;
        }

        /// <summary>
        /// Leaves all three properties null until they are set.
        /// </summary>
        public OnFailToGetOnlineUserInfo() { }

        public OnFailToGetOnlineUserInfo(string p_strUserName, string p_strUserPassWord, string p_strErrorMessage)
        {
            this.USER_NAME = p_strUserName;
            this.USER_PASSWORD = p_strUserPassWord;
            this.ERROR_MESSAGE = p_strErrorMessage;
        }
    }
}
