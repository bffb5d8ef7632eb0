#region IDE generated using directive (DO NOT DELETE THIS LINE)
using System.Drawing;
using System.Windows.Forms;
#endregion

namespace PrinoVex.Gadgets
{
	/// <summary>
	/// Defines the Possible Messages
	/// </summary>
	public enum Choice
	{
		/// <summary>
		/// Yes or No
		/// </summary>
		YESNO,
		/// <summary>
		/// Yes
		/// </summary>
		YES,
		/// <summary>
		/// No
		/// </summary>
		NO,
		/// <summary>
		/// Ok
		/// </summary>
		OK
	};
	
	/// <summary>
	/// gives possible icon which can shows in message box
	/// </summary>
	public enum IconType
	{
        /// <summary>
        /// Error Icon
        /// </summary>
		ERROR,
        /// <summary>
        /// Warning Icon
        /// </summary>
		WARNING,
        /// <summary>
        /// Information Icon
        /// </summary>
		INFORMATION,
        /// <summary>
        /// Question Icon
        /// </summary>
		QUESTION
	};

	/// <summary>
	/// Requsite for the Utilities
	/// </summary>
	public struct Requisite
	{
        /// <summary>
        /// if true then system have lotus notes
        /// otherwise not.
        /// </summary>
		public bool LotusNotes;
        /// <summary>
        /// if true then system have Outlook
        /// otherwise not.
        /// </summary>
		public bool Outlook;
        /// <summary>
        /// if true then system have Redemption
        /// otherwise not.
        /// </summary>
		public bool Redemption;
        /// <summary>
        /// if true then system have Novell
        /// otherwise not.
        /// </summary>
		public bool Novell;
        /// <summary>
        /// if true then system have NLSXBE
        /// otherwise not.
        /// </summary>
		public bool NLSXBE;

        /// <summary>
        /// if true then system have configured outlook
        /// otherwise not.
        /// </summary>
		public bool OutlookConfigured;
        /// <summary>
        /// if true then system have access to system file
        /// otherwise not.
        /// </summary>
        public bool AccessToFileSystem;
        /// <summary>
        /// if true then system have .net Framework 3.5
        /// otherwise not.
        /// </summary>
        public bool FrameWork35;

        /// <summary>
        /// gives that office 2003 avilable for system.
        /// </summary>
        public bool Office;

        /// <summary>
        /// gives office 2007 is available for system.
        /// </summary>
        public bool OfficeUpgrade;

	};

	/// <summary>
	/// Available File Types.
    /// Currently it only support .pdf files.
	/// </summary>
	public enum FileType
	{
        /// <summary>
        ///  .pdf file. Adobe PDF File
        /// </summary>
		PDF
	};
    
}	
