using System;

namespace SelriVel.Office365AdminTool.Common
{
    /// <summary>
    /// This class Is use to manage all licence messages
    /// </summary>
    public class MessageClassLic
    {

        #region[Error Message]
       

        /// <summary>
        /// ErrorMessage
        /// </summary>
        public static string m_strErrorMessgae = "Please enter all information.";

        #endregion

        #region[Validation Message]

        /// <summary>
        /// From Email Address
        /// </summary>
        public static string FromAddress = "license@vendor.example";

        /// <summary>
        /// To Email Address
        /// </summary>
        public static string ToAddress_Testing = "tester.one@vendor.example,tester.two@vendor.example";

        /// <summary>
        /// CC Email Address
        /// </summary>        
        public static string CCAddress_Testing = "manager@vendor.example";

        /// <summary>
        /// To Email Address
        /// </summary>
        public static string ToAddress_Release = "support@supplier.example";


        /// <summary>
        /// CC Address
        /// </summary>
        public static string CCAddress_Release = "support@supplier.example,manager@vendor.example";         

        /// <summary>
        /// Password
        /// </summary>
        public static string Password = "<smtp-password>";

        /// <summary>
        /// SMTPHost Name
        /// </summary>
        public static string SmtpHostName = "mail.vendor.example";

        /// <summary>
        /// For Body Message
        /// </summary>
        public static string BodyMessage ="Please send the full version license file.Following are details of purchase Order ID and Purchase Email ID.\n";

        /// <summary>
        /// Subject
        /// </summary>
        public static string Subject = "Required License File For Full Version...";

        /// <summary>
        /// MailSendSuccessMessage
        /// </summary>
        public static string MailSendSuccessMsg = "Request for full version License has been sent successfully. We will send you the license shortly after verification.";


        /// <summary>
        /// Message which is showen when email sending fails
        /// </summary>
        public static string FailingMessage = "Unable to send demo license file.Please send the all above details along with demo license file which is present in application startup path extention with .Lic to support@supplier.example.";

        
        #endregion

        #region [License Genraton Messages]
        /// <summary>
        /// Message is displayed when user doesn't enter proper message.
        /// </summary>
        public static string ErrorMsg = "Please enter all details.";

        /// <summary>
        /// HeaderCaption
        /// </summary>
        public static string HeaderCaption="PrinoVex License Generator";

        /// <summary>
        /// This Message is displayed when user regsitration successfull operation done.
        /// </summary>
        public static string RegisterSuccessMsg = "License Register Successfully.";

        /// <summary>
        /// This Message Return when user doesn't select proper license file and click on Registration Button
        /// </summary>
        public static string ErrorForSelectLicenseFile = "Please select the license file first.";

        /// <summary>
        /// When you press on Cancell or Prev button it will appear
        /// </summary>
        public static string Cancel_Prev = "Are you sure to cancel the current activity and close the application,Click Yes to close else No to continue."; 

        /// <summary>
        /// ActivationStatus
        /// </summary>
        public static bool ActivalteLic = false;

        /// <summary>
        /// CompanyName
        /// </summary>
        public static string CompanyName = "PrinoVex";

        #endregion
    }
}
