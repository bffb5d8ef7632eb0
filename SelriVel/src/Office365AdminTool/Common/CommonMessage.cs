using System;
using System.Configuration;
namespace SelriVel.Office365AdminTool.Common
{
    /// <summary>
    /// Class Common message contains the constants used to show the messages
    /// </summary>
    public class COMMONMESSAGE
    {
        #region Common Messages

        /// <summary>
        /// General information for mandatory details
        /// </summary>
        public static string UTIL_MSG_ENTER_ALL_DETAILS = "Please enter all details.";

        /// <summary>
        /// Confirmation for the registration
        /// </summary>
        public static string UTIL_MSG_WILL_GET_LICENSE_AFTER_VERIFICATION = "Please wait,you will get license after verification.";

        /// <summary>
        /// Unable to send demo license file
        /// </summary>
        public static string UTIL_MSG_UNABLE_TO_SEND_DEMO_LICENSE_FILE = "Unable to send demo license file.";

        /// <summary>
        /// Link containing the purchase link
        /// </summary>
        public static string MESSAGE_BUYLINK = ConfigurationSettings.AppSettings["BuyLink"];
        
        /// <summary>
        /// Link containing the support link
        /// </summary>
        public static string MESSAGE_SUPPORT_LINK = ConfigurationSettings.AppSettings["SupportLink"];

        /// <summary>
        /// Message shown when an attempt made for running the same application multiple times
        /// </summary>
        public static string MESSAGE_ALREADY_RUNNING = "Another instance of this application is already running.";

        /// <summary>
        /// String containing the software name
        /// </summary>
        public static string MESSAGE_CAPTION = "PrinoVex Office365 Admin Manager.";

        /// <summary>
        /// String containing the error message while connecting to the exchange server
        /// </summary>
        public static string MESSAGE_INCORRECT_USER_ID = "Incorrect external email id.";

        /// <summary>
        /// Error message containing the incorrect country code
        /// </summary>
        public static string INCORRECT_USAGE_LOCATION = "Incorrect usage location(must be a two letter country code).";

        /// <summary>
        /// Version of the Software
        /// </summary>
        public static string MESSAGE_VERSION = "v1.0";

        /// <summary>
        /// String containing the error messsage while creating CSV file
        /// </summary>
       public static string MESSAGE_UNABLE_TO_CREATE_CSV = "Sorry,unable to create CSV file.";

        /// <summary>
        /// Meeasge containing the list of added users
        /// </summary>
       public static string MESSAGE_USER_USER_ADDED_CSV = "Please find the status of users :";

        /// <summary>
        /// String containg the message after adding the users to the emailserver
        /// </summary>
        public static string MESSAGE_USER_ADDED_SUCCESSFULLY = "Users added successfully.";

        /// <summary>
        /// String containg the error message for adding the user to the emailserver
        /// </summary>
        public static string MESSAGE_USER_ERROR_ADDING_USER = "Error while adding all users.";

        /// <summary>
        /// Message containing the sucessfully created CSV file
        /// </summary>
        public static string MESSAGE_CSV_CREATED_SUCCESSFULLY = "Successfully created CSV file.";

        /// <summary>
        /// String containing the invalid search string error
        /// </summary>
        public static string MESSAGE_SEARCH_STRING_NOT_PROVIDED = "Please enter the string for search.";

        /// <summary>
        /// String containing the error message for the search empty result
        /// </summary>
        public static string MESSAGE_NO_SEARCH_RESULT_FOUND = "No search result found.";

        /// <summary>
        /// String containing the error message adding the signature
        /// </summary>
        public static string MESSAGE_PROBLEM_IN_ADDING_SIGNATURE = "Failed to add signature.";

        /// <summary>
        /// String containing the error message while providing the signature to all the users
        /// </summary>
        public static string MESSAGE_PROVIDE_SIGNATURE_ERROR = "Please enter the signature string in textbox.";

        /// <summary>
        /// String containing the error messgae while fetching the mail box
        /// </summary>
        public static string MESSAGE_MAILBOX_FETCH_ERROR = "Error while fetching mail boxes,please try after some time.";

        /// <summary>
        /// String containing the message for the empty role name specified while creation of the new user
        /// </summary>
        public static string MESSAGE_ROLE_NAME_ERROR = "Role name is not specified.";

        /// <summary>
        /// String containing the error message stating the nature of texbox for the disclaimer tab
        /// </summary>
        public static string MESSAGE_RICH_TEXT_BOX_VALUE_ERROR = "Please enter the disclaimer text.";

        /// <summary>
        /// String containing the message for exchange authentication error
        /// </summary>
        public static string MESSAGE_FAIL_TO_AUTHENTICATE_SERVER = "Failure while authentication with exchange server,please try again.";

        /// <summary>
        /// String containing the messase after successful application of the signature
        /// </summary>
        public static string MESSAGE_SIGNATURE_APPLIED_SUCCESSFULLY = "Signature applied to all users successfully.";
        
        /// <summary>
        /// String containing the messase after successful application of the signature to the current user
        /// </summary>
        public static string MESSAGE_SIGNATURE_APPLIED_SUCCESSFULLY_TO_CURRENT = "Signature applied to current user successfully.";

        /// <summary>
        /// String containing the message for closing the application
        /// </summary>
        public static string MESSAGE_MAIN_FORM_CLOSE = "Do you want to quit the application ?";

        /// <summary>
        /// String after the user is updated successfully
        /// </summary>
        public static string MESSAGE_USER_UPDATED_SUCCESSFULLY = "User updated successfully.";

        /// <summary>
        /// String containing the message successfully adding the disclaimer
        /// </summary>
        public static string MESSAGE_DISCLAIMER_ADDED_SUCCESSFULLY = "Disclaimer message added successfully.";

        /// <summary>
        /// String containing the message erro while adding the disclaimer
        /// </summary>
        public static string MESSAGE_ERROR_ADDING_DISCLAIMER = "Error occured while adding disclaimer.";

        /// <summary>
        /// String containing the message for usign the demo version
        /// </summary>
        public static string MESSAGE_USING_DEMO_VERSION = "Days Remains - ";
        /// <summary>
        /// String containing the message for purchase of the full version
        /// </summary>
        public static string MESSAGE_PURCHASE_FULL_VERSION = "Purchase the full version to unlock all features.";

        /// <summary>
        /// Label the license registration 
        /// </summary>
        public static string UTIL_MSG_LICENSE_REGISTERED_SUCCESSFULLY = "Liscense regisered succesfully.";

        /// <summary>
        /// Message invoked when the license file is not selected
        /// </summary>
        public static string UTIL_MSG_SELECT_LICENSE_FILE = "Please select the license file.";
        /// <summary>
        /// Label shown when the user is added to the globla address book
        /// </summary>
        public static string MESSAGE_USER_ADDED_GLOBALBOOK = "User added to global address book successfully.";

        /// <summary>
        /// Message shown while adding the user to the global address book
        /// </summary>
        public static string MESSAGE_FAILED_TO_ADD_USER_GAB = "Failed to add user to global address book.";
        #endregion
    }
}
