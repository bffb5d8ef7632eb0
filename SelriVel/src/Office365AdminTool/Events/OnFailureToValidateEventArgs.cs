using System;

namespace SelriVel.Office365AdminTool.Events
{
    /// <summary>
    /// Carries the message shown when the sign-in values are refused or the sign-in fails.
    /// </summary>
    public class OnFailureToValidateEventArgs : EventArgs
    {
        private string m_strErrorMessage;

        public string ERROR_MESSAGE
        {
            get { return m_strErrorMessage; }
            set { m_strErrorMessage = value; }
        }

        public OnFailureToValidateEventArgs() { }

        public OnFailureToValidateEventArgs(string p_strErrorMessage)
        {
            m_strErrorMessage = p_strErrorMessage;
        }
    }
}
