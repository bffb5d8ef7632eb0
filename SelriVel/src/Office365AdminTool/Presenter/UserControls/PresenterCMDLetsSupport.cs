using System;
using SelriVel.Office365AdminTool.Common;
using SelriVel.Office365AdminTool.View.UserControls;

namespace SelriVel.Office365AdminTool.Presenter.UserControls
{
    /// <summary>
    /// Class containing the public moethods for the CmdLetsSupport
    /// </summary>
    public class PresenterCMDLetsSupport
    {
        #region Private Variables

        /// <summary>
        /// Object containing the reference of the Cmdlets support
        /// </summary>
        private CMDLetsSupport m_objViewCMDLetsSupport = null;
        #endregion

        #region Property

        /// <summary>
        /// Propery for the VIEW_OBJ_CMDLET_SUPPORT
        /// </summary>
        public CMDLetsSupport VIEW_OBJ_CMDLET_SUPPORT
        {
            get { return m_objViewCMDLetsSupport; }
            set { m_objViewCMDLetsSupport = value; }
        }
        #endregion

        #region Constructor

        /// <summary>
        /// Constructor for the CmdLetsSupport presenter
        /// </summary>
        /// <param name="p_objViewCMDLetsSupport">View of the Cmdlets support</param>
        public PresenterCMDLetsSupport(CMDLetsSupport p_objViewCMDLetsSupport)
        {
            // The view is stored as given; null is not checked here and can also be set later
            // through the property.
            m_objViewCMDLetsSupport = p_objViewCMDLetsSupport;
        }
        #endregion
    }
}
