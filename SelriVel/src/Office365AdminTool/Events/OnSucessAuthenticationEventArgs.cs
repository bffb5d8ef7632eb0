/*
 * Event data holding a user name and password passed to its constructor; no member reads them
 * back, and the parameterless constructor leaves both null.
 */
using System;

namespace SelriVel.Office365AdminTool.Events
{
    public class OnSucessAuthenticationEventArgs : EventArgs
    {

        private string m_strUserName;
        private string m_strUserPassWord;

        public OnSucessAuthenticationEventArgs() { }

        public OnSucessAuthenticationEventArgs(string p_strUserName, string p_strUserPassWord)
        {
            m_strUserName = p_strUserName;
            m_strUserPassWord = p_strUserPassWord;
        }
    }
}
