/*
 * Creates the application's views on request, keeps the first one of each kind in a table keyed by
 * view type, and places stored views into the main form's panel. For the sign-in, mailbox list and
 * global address book views it subscribes to their events and re-raises them as its own, so a
 * listener only needs to subscribe here. CreateView must run for a view type before NavigateTo can
 * show it. The MainForm entry must be put in the table through HT_VIEW_MAINTAINER, because
 * CreateView has no case for it. CreateView, GetObjectFromViewName, the registration methods and
 * the relays catch and drop exceptions.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections;
using System.Windows.Forms;
using SelriVel.Office365AdminTool.Common;
using SelriVel.Office365AdminTool.Events;
using SelriVel.Office365AdminTool.View;
using SelriVel.Office365AdminTool.View.Forms;
using SelriVel.Office365AdminTool.View.UserControls;
using SelriVel.Office365AdminTool.Presenter.Forms;

namespace SelriVel.Office365AdminTool.ViewManager
{
	public class ViewManager
	{

		/// <summary>
		/// These delegate types describe the handlers of the re-raised events below; each takes the
		/// argument object passed on from a view's own event.
		/// </summary>
		public delegate void OnFailureToValidate(OnFailureToValidateEventArgs p_obj);
		public delegate void OnSuccessToAuthemticate(OnSucessAuthenticationEventArgs p_obj);
		public delegate void dOnSuccessToFetchMailBox(OnSuccessToFetchMailBoxEventsArgs p_objOnSuccessToFetchMailBoxes);
		
		/// <summary>
		/// Maps each view type to its created view
		/// </summary>
		private Hashtable m_objViewMaintainerHT;


		/// <summary>
		/// OnFailureToValidate events to check authenital
		/// </summary>
		public event OnFailureToValidate OnValidateFailure;
		
		/// <summary>
		/// OnSuccessToAuthemticate
		/// </summary>
		public event OnSuccessToAuthemticate OnSuccessToAuthenticate;

		/// <summary>
		/// Raised when the global address book or the mailbox list reports a fetch; the argument
		/// records which of the two views it came from.
		/// </summary>
		public event dOnSuccessToFetchMailBox OnSuccessToFetchMailBox;
		
		/// <summary>
		/// ViewMaintainerHT
		/// </summary>
		public System.Collections.Hashtable HT_VIEW_MAINTAINER
		{
			get
			{
				return this.m_objViewMaintainerHT;
			}
			// Replacing the table drops every view registered so far, since GetObjectFromViewName
			// and NavigateTo read only the table set here.
			set
			{
				this.m_objViewMaintainerHT = value;
			}
		}
		#region Operations
		public ViewManager()
		{
            m_objViewMaintainerHT = null;
			// The table starts empty, so GetObjectFromViewName returns null for every type until
			// CreateView or the setter fills it.
			m_objViewMaintainerHT = new Hashtable();
		}
		/// <summary>
		/// Creates the view from the requested views 
		/// The view maintainer maintains the mapping between the views and the their and their respective usercontrols
		/// </summary>
		/// <param name="p_objViewType">View requested </param>
		/// <returns>returns an object</returns>
		public object CreateView(VIEW_TYPE_NAME p_objViewType)
		{
			object objView = null;
			try
			{
				// Types without a case here, such as MainForm, leave objView null, so nothing is
				// stored and null is returned.
				switch (p_objViewType)
				{
					case VIEW_TYPE_NAME.SignInCrential:
						{
							objView = new SignInCredential();
							// Only the sign-in, mailbox list and global address book views get
							// event forwarding; the other views raise nothing through this class.
							this.RegisterEventsForSignInCredential((SignInCredential)objView);
							break;
						}
					case VIEW_TYPE_NAME.CMDLetsSupport:
						{
							objView = new CMDLetsSupport();
							break;
						}

                    case VIEW_TYPE_NAME.AddNewUserToGDL:
                        {
                            objView = new AddNewUserToGDL();  
                            break;
                        }

                    case VIEW_TYPE_NAME.ListMailBoxUserControl:
                        {
                            objView = new ListMailBoxUserControl();  
                            this.RegisterEventsForListMailBox((ListMailBoxUserControl)objView);
                            break;
                        }

                    case VIEW_TYPE_NAME.AddSignature:
                        {
                            objView = new AddSignature();  
                            break;
                        }

                    case VIEW_TYPE_NAME.AddDisclaimerText:
                        {
                            objView = new AddDisclaimerText();  
                            break;
                        }

                    case VIEW_TYPE_NAME.GlobalAddressBook:
                        {
                            objView = new GlobalAddressBook();
                            this.RegisterEventsForGlobalAddressBook((GlobalAddressBook)objView);  
                            break;
                        }


                    case VIEW_TYPE_NAME.AddExternalContact:
                        {
                            objView = new AddExternalContact();  
                            break;
                        }
				}
				if (objView != null)
				{
					// Each call builds a new control, even for a type already in the table, but
					// only the first instance is stored. A second CreateView(AddSignature)
					// therefore returns an object that GetObjectFromViewName and NavigateTo never
					// see, although for the three forwarded views its events are still wired to
					// this class.
					if(!this.m_objViewMaintainerHT.Contains(p_objViewType))
					this.m_objViewMaintainerHT.Add(p_objViewType, objView);
				}
			}
			catch (Exception)
			{
			}
			return objView;
		}

        /// <summary>
        /// Register OnSuccessToFetchMailBox
        /// </summary>
        /// <param name="p_objGlobalAddressBook"></param>
        private void RegisterEventsForGlobalAddressBook(GlobalAddressBook p_objGlobalAddressBook)
        {
            try
            {
                p_objGlobalAddressBook.OnSuccessFetchMailBox += new GlobalAddressBook.dOnSuccessFetchingMailBox(p_objGlobalAddressBook_OnSuccessFetchMailBox);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// For Fetching Mail Box success for the global address book
        /// </summary>
        /// <param name="f_success"></param>
        private void p_objGlobalAddressBook_OnSuccessFetchMailBox(bool f_success)
        {
            try
            {
                // The result is forwarded whether true or false, tagged as GlobalAddressBook; with
                // no subscriber nothing is raised.
                OnSuccessToFetchMailBoxEventsArgs p_obj = new OnSuccessToFetchMailBoxEventsArgs(f_success, VIEW_TYPE_NAME.GlobalAddressBook);
                if (OnSuccessToFetchMailBox != null)
                    OnSuccessToFetchMailBox(p_obj);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Register User Listing
        /// </summary>
        /// <param name="p_objListMailBox"></param>
        private void RegisterEventsForListMailBox(ListMailBoxUserControl p_objListMailBox)
        {
            try
            {
                // Every ListMailBoxUserControl built by CreateView gets this handler, including
                // ones not kept in the table.
                p_objListMailBox.OnSuccessFetchMailBox += new ListMailBoxUserControl.dOnSuccessFetchingMailBox(p_objListMailBox_OnSuccessFetchMailBox); 
            }
            catch (Exception)
            {                
            }
        }


        /// <summary>
        /// For Fetching Mail Box success for AD User Listing
        /// </summary>
        /// <param name="p_success"></param>
        void p_objListMailBox_OnSuccessFetchMailBox(bool p_success)
        {
            try
            {
                // Unlike the global address book relay, a false result is dropped here. For
                // example, p_success = false raises nothing, so listeners hear only of successful
                // fetches from the mailbox list.
                if (p_success)
                {
                    OnSuccessToFetchMailBoxEventsArgs p_obj = new OnSuccessToFetchMailBoxEventsArgs(p_success, VIEW_TYPE_NAME.ListMailBoxUserControl);
                    if (OnSuccessToFetchMailBox != null)
                        OnSuccessToFetchMailBox(p_obj);
                }
            }
            catch (Exception)
            {                
            }
        }
			
        /// <summary>
		/// RegisterEventsForSignInCredential
		/// </summary>
		/// <param name="p_objSignInCred"></param>
		private void RegisterEventsForSignInCredential(SignInCredential p_objSignInCred)
		{
			try
			{
				// Both handlers are added to each SignInCredential that CreateView builds and are
				// never removed here.
				p_objSignInCred.OnAuthenticateSuccess += new SignInCredential.OnSuccessToAuthemticate(p_objSignInCred_OnAuthenticateSuccess);
				p_objSignInCred.OnValidateFailure += new SignInCredential.OnFailureToValidate(p_objSignInCred_OnValidateFailure);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// p_objSignInCred_OnAuthenticateSuccess
		/// </summary>
		/// <param name="p_obj"></param>
		private void p_objSignInCred_OnAuthenticateSuccess(OnSucessAuthenticationEventArgs p_obj)
		{
			try
			{
				// The null check skips raising when nothing has subscribed; an exception thrown by
				// a subscriber is swallowed by the catch below.
				if (this.OnSuccessToAuthenticate != null)
				{
					this.OnSuccessToAuthenticate(p_obj);
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// p_objSignInCred_OnValidateFailure
		/// </summary>
		/// <param name="p_obj"></param>
		private void p_objSignInCred_OnValidateFailure(OnFailureToValidateEventArgs p_obj)
		{
			try
			{

				// Failures from the sign-in view are passed on with the same argument object.
				if (this.OnValidateFailure != null)
					this.OnValidateFailure(p_obj);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Gets the view mathching the parameter
		/// </summary>
		/// <param name="p_ParentFormControl">view which is to be returned</param>
		/// <returns>an object which would be typecasted by the calling function</returns>
		public object GetObjectFromViewName(VIEW_TYPE_NAME p_ParentFormControl)
		{
			object objControl = null;
			try
			{
				// A missing type gives null rather than an exception. Callers cast the result, so
				// a stored object of a different type would make their cast throw.
				if (this.m_objViewMaintainerHT.Contains(p_ParentFormControl))
				{
					objControl = this.m_objViewMaintainerHT[p_ParentFormControl];
				}
			}
			catch (Exception)
			{
			}
			return objControl;
		}
		/// <summary>
		/// NavigateTo method which displays one user control into another
		/// </summary>
		/// <param name="p_ParentFormControl">BigUCForm</param>
		/// <param name="p_ChildControlToAdd">signin crential control</param>
		/// <returns>bool, whether it was a success or failure</returns>
		public bool NavigateTo(VIEW_TYPE_NAME p_ParentFormControl, VIEW_TYPE_NAME p_ChildControlToAdd)
		{
		
			switch (p_ParentFormControl)
			{
				// Only MainForm acts as a parent. CMDLetsSupport and SignInCrential parents are
				// accepted but do nothing, and any other parent matches no case.
				case VIEW_TYPE_NAME.MainForm:
					{

						// This method has no try block: if MainForm is not in the table, the cast
						// gives null and reading OBJ_MAIN_FORM_PRESENTER throws to the caller.
						MainForm objBigForm = (MainForm) this.GetObjectFromViewName(p_ParentFormControl);
						MainFormPresenter objPresenter = objBigForm.OBJ_MAIN_FORM_PRESENTER;  
                        // A child type with no case below adds nothing.
                        switch (p_ChildControlToAdd)
						{
							case VIEW_TYPE_NAME.SignInCrential:
								{
									// Each child case fetches the stored instance, which is the
									// one from the first CreateView call for that type, and adds
									// it only when it exists; a child that was never created is
									// skipped without notice.
									SignInCredential objSICred = (SignInCredential)this.GetObjectFromViewName(VIEW_TYPE_NAME.SignInCrential);
									if (objSICred != null)
									{
										objPresenter.AddControlToPnl(p_ChildControlToAdd, objSICred);
									}
									
									break;
								}
							case VIEW_TYPE_NAME.CMDLetsSupport:
								{
                                    CMDLetsSupport objCmdLetsSup = (CMDLetsSupport)this.GetObjectFromViewName(VIEW_TYPE_NAME.CMDLetsSupport);
                                    if (objCmdLetsSup != null)
                                    {
                                        // The flag is set to false each time this control is
                                        // placed in the panel, before it is added.
                                        objCmdLetsSup.BOOL_GLOBAL_EVENTS_IN_PROGRESS = false;
                                        objPresenter.AddControlToPnl(p_ChildControlToAdd, objCmdLetsSup);
                                    }
									
									break;
								}

                            case VIEW_TYPE_NAME.AddNewUserToGDL:
                                {
                                    AddNewUserToGDL objAddNewUserToGDL = (AddNewUserToGDL)this.GetObjectFromViewName(VIEW_TYPE_NAME.AddNewUserToGDL);
                                    if (objAddNewUserToGDL != null)
                                    {
                                        objPresenter.AddControlToPnl(p_ChildControlToAdd, objAddNewUserToGDL);
                                    }                                        
                                    break;
                                }

                            case VIEW_TYPE_NAME.ListMailBoxUserControl:
                                {
                                    ListMailBoxUserControl objListMailBox = (ListMailBoxUserControl)this.GetObjectFromViewName(VIEW_TYPE_NAME.ListMailBoxUserControl);
                                    if (objListMailBox != null)
                                    {
                                        objPresenter.AddControlToPnl(p_ChildControlToAdd, objListMailBox);
                                    }                                        
                                    break;
                                }

                            case VIEW_TYPE_NAME.AddSignature:
                                {
                                    AddSignature objAddSignature = (AddSignature)this.GetObjectFromViewName(VIEW_TYPE_NAME.AddSignature);
                                    if (objAddSignature != null)
                                    {
                                        objPresenter.AddControlToPnl(p_ChildControlToAdd, objAddSignature);
                                    }
                                    break;
                                }

                            case VIEW_TYPE_NAME.AddDisclaimerText:
                                {
                                    AddDisclaimerText objAddDisclaimerText = (AddDisclaimerText)this.GetObjectFromViewName(VIEW_TYPE_NAME.AddDisclaimerText);
                                    if (objAddDisclaimerText != null)
                                    {
                                        objPresenter.AddControlToPnl(p_ChildControlToAdd, objAddDisclaimerText);
                                    }                                        
                                    break;
                                }

                            case VIEW_TYPE_NAME.GlobalAddressBook:
                                {
                                    GlobalAddressBook objGlobalAddressBook = (GlobalAddressBook)this.GetObjectFromViewName(VIEW_TYPE_NAME.GlobalAddressBook);
                                    if (objGlobalAddressBook != null)
                                    {
                                        objPresenter.AddControlToPnl(p_ChildControlToAdd, objGlobalAddressBook);
                                    }
                                    break;
                                }

                            case VIEW_TYPE_NAME.AddExternalContact:
                                {
                                    AddExternalContact objAddExternalContact = (AddExternalContact)this.GetObjectFromViewName(VIEW_TYPE_NAME.AddExternalContact);
                                    if (objAddExternalContact != null)
                                    {
                                        objPresenter.AddControlToPnl(p_ChildControlToAdd, objAddExternalContact);
                                    }
                                    break;
                                }
						}

						break;
					}
				case VIEW_TYPE_NAME.CMDLetsSupport:
					{
						break;
					}
				case VIEW_TYPE_NAME.SignInCrential:
					{
						break;
					}
			}
			// The result is true in every case, including skipped children, so callers cannot tell
			// from it whether a control was added.
			return true;
		}
		#endregion
	}
}
