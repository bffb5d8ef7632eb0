/*
 * Connects the sign-in view to an Office 365 model. The constructor creates the model and
 * publishes it through Common.Common.m_objModelForOffice365. The sign-in check reads the name and
 * password from the view and asks the model to validate them. Authentication goes through the
 * model and turns any exception into its message. A user name is kept between runs in a one-line
 * file, save.dat, which SaveUserNameValue writes encoded and LoadUserNameValue reads back decoded.
 */
using System.IO;
using System.Management.Automation;
using SelriVel.Office365AdminTool.Common;
using SelriVel.Office365AdminTool.Model;
using SelriVel.Office365AdminTool.View;
using SelriVel.Office365AdminTool.View.UserControls;
using log4net;
using Microsoft.Exchange.WebServices.Data;
using PrinoVex.Gadgets;


using System;
using System.Windows.Forms;


namespace SelriVel.Office365AdminTool.Presenter.UserControls
{
	class PresenterSignInCredential
	{
        private SignInCredential m_objViewSignInCredential;

        private ModelForOffice365Shell m_objModelSignInCredential;

        public SignInCredential VIEW_OBJ_SIGN_IN_CREDENTIAL
        {
            get { return m_objViewSignInCredential; }
            set { m_objViewSignInCredential = value; }
        }

        public ModelForOffice365Shell MODEL_OBJ_SIGN_IN_CREDENTIAL
        {
            get { return m_objModelSignInCredential; }
            set { m_objModelSignInCredential = value; }
        }
        public PresenterSignInCredential(SignInCredential p_objViewSignInCredential)
        {
            m_objViewSignInCredential = null;
            m_objModelSignInCredential = null;
            m_objViewSignInCredential = p_objViewSignInCredential;
            m_objModelSignInCredential = new ModelForOffice365Shell();
            // Later code that reads Common.Common.m_objModelForOffice365 shares this instance, and
            // creating a second presenter replaces it with a new model.
            Common.Common.m_objModelForOffice365 = m_objModelSignInCredential;
        }

        public bool SignInButtonAfterClick()
        {
            bool bSuccess = false;
            string strUserName = string.Empty;
            string strPassWord = string.Empty;
            // Any exception from the view or the model is caught and the method returns false, the
            // same result as failed validation.
            try
            {
                strUserName = m_objViewSignInCredential.GetValueEnterFromUserName();
                strPassWord = m_objViewSignInCredential.GetValueEnterFromTextBoxPassWord();
                if (!m_objModelSignInCredential.ValidateUserNameAndPassWord(strUserName, strPassWord))
                {
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
            }
            return bSuccess;
        }

        public string GetValueOfUserNameFromStoredFile()
        {
            string strUserName = "";
            try
            {
                strUserName = LoadUserNameValue();
            }
            catch (Exception)
            {
              strUserName = "";
            }
            return strUserName;
        }
        public string LoadUserNameValue()
        {
            string retVal = System.String.Empty;
            // save.dat is a relative path, so it resolves against the process's current directory.
            // Only the first line is read, and an empty file makes the [0] index throw, which
            // GetValueOfUserNameFromStoredFile turns into an empty string.
            if (File.Exists("save.dat"))
            {
                retVal = File.ReadAllLines("save.dat")[0];
                if (!System.String.IsNullOrEmpty(retVal))
                {
                    retVal = Util.Decrypt(retVal, true);
                }
            }
            else
            {
                retVal = "";
            }
            return retVal;
        }
        public void SaveUserNameValue(string val)
        {
            // Overwrites save.dat with a single encoded line; a null val throws at ToString before
            // anything is written.
            string valEncrypt = Util.EncodePasswordWithKey(val.ToString(), true);
            File.WriteAllLines("save.dat", new System.String[]
			{
				valEncrypt
			});
        }

    

        #region [ For Office 365 Back end code which helped to authenticate ]
        /// <summary>
        /// Returns the exception's message when authentication throws, so callers see the
        /// failure; an empty string means signed in.
        /// </summary>
        public string AuthenticateUserAndPassWord()
        {
            string strAuth=string.Empty;
            try
            {
                // When no exception occurs, the model's return value is passed through unchanged.
                strAuth = m_objModelSignInCredential.AuthenticationOffice365();

            }
            catch (Exception exc)
            {
                strAuth = exc.Message;
            }
            return strAuth;
        }
        #endregion
    }
}
