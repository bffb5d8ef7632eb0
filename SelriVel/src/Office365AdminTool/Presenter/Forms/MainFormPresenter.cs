/*
 * Shows a user control passed in as a plain object in the main form's sliding modal panel,
 * choosing how to cast it by a view-type enum value. The presenter keeps the MainForm reference it
 * receives at construction, and the MAIN_FORM_VIEW property can replace it later. For each known
 * view type, AddControlToPnl casts the object to the matching control class and docks it to fill.
 * It then asks the form to show the control sliding in from the left side.
 */
using System;
using SelriVel.Office365AdminTool.View.UserControls;
using System.Windows.Forms;
using log4net;
using Microsoft.Exchange.WebServices.Data;
using SelriVel.Office365AdminTool.View.Forms;
using SelriVel.Office365AdminTool.Presenter.UserControls;
using SelriVel.Office365AdminTool.Common;

namespace SelriVel.Office365AdminTool.Presenter.Forms
{
    /// <summary>
    /// Wraps one MainForm and turns requests to show a view type into ShowModalPanel calls on that
    /// form.
    /// </summary>
    public class MainFormPresenter
    {
        #region Member Variable
        /// <summary>
        /// set/ get the main form view
        /// </summary>
        private MainForm m_objMainFormView;
        /// <summary>
        /// Replacing the form here changes which form every later AddControlToPnl call shows its
        /// controls on.
        /// </summary>
        public MainForm MAIN_FORM_VIEW { get { return m_objMainFormView; } set { m_objMainFormView = value; } }
        #endregion


      #region CTOR
        public MainFormPresenter(MainForm p_objMainFormView)
        {
            this.m_objMainFormView = null;
            this.m_objMainFormView = p_objMainFormView;
        }

      #endregion

      #region Public Method
      /// <summary>
      /// p_obj must be an instance of the control class that belongs to p_TypeOfContol, because
      /// each case casts it directly. An enum value that has no case leaves the panel as it is.
      /// </summary>
      public void AddControlToPnl(VIEW_TYPE_NAME p_TypeOfContol,object p_obj)
      {
          try
          {
              switch (p_TypeOfContol)
              {
                  case VIEW_TYPE_NAME.SignInCrential:
                      SignInCredential signInCredential = (SignInCredential)p_obj;
                      // Docking to Fill before showing makes the control take up the whole modal
                      // panel instead of keeping its designer size.
                      signInCredential.Dock = DockStyle.Fill;
                      this.m_objMainFormView.ShowModalPanel(signInCredential, DevComponents.DotNetBar.Controls.eSlideSide.Left);
                      break;

                  case VIEW_TYPE_NAME.CMDLetsSupport:
                      CMDLetsSupport objCMDLetSupport = (CMDLetsSupport)p_obj; objCMDLetSupport.Dock = DockStyle.Fill;
                      this.m_objMainFormView.ShowModalPanel(objCMDLetSupport, DevComponents.DotNetBar.Controls.eSlideSide.Left);
                      break;

                  case VIEW_TYPE_NAME.AddNewUserToGDL:
                      AddNewUserToGDL objAddNewUserToGDL = (AddNewUserToGDL)p_obj; objAddNewUserToGDL.Dock = DockStyle.Fill;
                      this.m_objMainFormView.ShowModalPanel(objAddNewUserToGDL, DevComponents.DotNetBar.Controls.eSlideSide.Left);
                      break;

                  case VIEW_TYPE_NAME.ListMailBoxUserControl:
                      ListMailBoxUserControl objListMailBoxUserControl = (ListMailBoxUserControl)p_obj; objListMailBoxUserControl.Dock = DockStyle.Fill;
                      this.m_objMainFormView.ShowModalPanel(objListMailBoxUserControl, DevComponents.DotNetBar.Controls.eSlideSide.Left);
                      break;

                  case VIEW_TYPE_NAME.AddSignature:
                      AddSignature objAddSignature = (AddSignature)p_obj; objAddSignature.Dock = DockStyle.Fill;
                      this.m_objMainFormView.ShowModalPanel(objAddSignature, DevComponents.DotNetBar.Controls.eSlideSide.Left);
                      break;

                  case VIEW_TYPE_NAME.AddDisclaimerText:
                      AddDisclaimerText objAddDisclaimerText = (AddDisclaimerText)p_obj; objAddDisclaimerText.Dock = DockStyle.Fill;
                      this.m_objMainFormView.ShowModalPanel(objAddDisclaimerText, DevComponents.DotNetBar.Controls.eSlideSide.Left);
                      break;

                  case VIEW_TYPE_NAME.GlobalAddressBook:
                      GlobalAddressBook objGlobalAddressBook = (GlobalAddressBook)p_obj; objGlobalAddressBook.Dock = DockStyle.Fill;
                      this.m_objMainFormView.ShowModalPanel(objGlobalAddressBook, DevComponents.DotNetBar.Controls.eSlideSide.Left);
                      break;

                  case VIEW_TYPE_NAME.AddExternalContact:
                      AddExternalContact objAddExternalContact = (AddExternalContact)p_obj; objAddExternalContact.Dock = DockStyle.Fill;
                      this.m_objMainFormView.ShowModalPanel(objAddExternalContact, DevComponents.DotNetBar.Controls.eSlideSide.Left);
                      break;

              }//end switch
          }//end try  
          catch (Exception exc)
          {
          }

      }
      #endregion
    }
}
