/*
 * Holds a success flag and a view type for a mailbox-fetch notification; both can be set together
 * through the two-argument constructor or one at a time through their properties.
 */
using SelriVel.Office365AdminTool.Common;

namespace SelriVel.Office365AdminTool.Events
{
    public class OnSuccessToFetchMailBoxEventsArgs
    {
        private bool m_bFlagVisibility;
        private VIEW_TYPE_NAME m_ViewTypeModelToAdd;

        /// <summary>
        /// Backed by m_bFlagVisibility, which the two-argument constructor fills from
        /// p_flagVisibility.
        /// </summary>
        public bool FLAG_SUCCESS_TO_FETCH
        {
            get
            {
                return m_bFlagVisibility;
            }
            set
            {
                m_bFlagVisibility = value;
            }
        }

        public VIEW_TYPE_NAME VIEW_TYPE_TO_LOAD
        {
            get
            {
                return m_ViewTypeModelToAdd;
            }
            set
            {
                m_ViewTypeModelToAdd = value;
            }
        }

        /// <summary>
        /// Leaves the flag false and the view type at its type's default value.
        /// </summary>
        public OnSuccessToFetchMailBoxEventsArgs()
        {
        }

        public OnSuccessToFetchMailBoxEventsArgs(bool p_flagVisibility, VIEW_TYPE_NAME p_ViewTypeModelToAdd)
        {
            m_bFlagVisibility = p_flagVisibility;
            m_ViewTypeModelToAdd = p_ViewTypeModelToAdd;
        }
    }
    
}
