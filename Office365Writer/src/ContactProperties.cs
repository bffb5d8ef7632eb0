/*
 * Holds one contact's fields as public members with no logic or validation, so any string may be
 * null and readers decide which ones to use. Phones, e-mail addresses and postal addresses are
 * separate strings per kind, with home, business and other addresses split into street, city,
 * state, zip and country. The dates and the size are value types, so they always hold some value.
 */
using System;
using log4net;
using log4net.Config;
using System.Collections;


namespace Office365Writer
{
    public class ContactProperties
    {
        public String GivenName;
        public String MiddleName;
        public String Surname;
        public String JobTitle;
        public String CompanyName;
        public String BusinessHomePage;
        public String MobilePhone;
        public String AssistantPhone;
        public String BusinessFax;
        public String BusinessPhone;
        public String BusinessPhone2;
        public String Callback;
        public String CarPhone;
        public String CompanyMainPhone;
        public String HomeFax;
        public String HomePhone;
        public String HomePhone2;
        public String Isdn;
        public String OtherFax;
        public String OtherTelephone;
        public String Pager;
        public String PrimaryPhone;
        public String RadioPhone;
        public String Telex;
        public String TTY;
        public String ImAddress1;
        public String ImAddress2;
        public String EmailAddress1;
        public String EmailAddress1DisplayName;
        public String EmailAddress2;
        public String EmailAddress2DisplayName;
        public String EmailAddress3;
        public String EmailAddress3DisplayName;
        public String MailingAddress;
        public String Home_StreetAddress;
        public String Home_City;
        public String Home_State;
        public String Home_Zip;
        public String Home_Country;
        public String Business_StreetAddress;
        public String Business_City;
        public String Business_State;
        public String Business_Zip;
        public String Business_Country;
        public String Other_StreetAddress;
        public String Other_City;
        public String Other_State;
        public String Other_Zip;
        public String Other_Country;
        public String OfficeLocation;
        public String Manager;
        public String AssistantName;
        public String NickName;
        public String SpouseName;
        /// <summary>
        /// HTMLBody and Body are independent fields, and nothing here keeps them in step.
        /// </summary>
        public String HTMLBody;
        public String Body;
        public String Profession;
        public String Department;
        public String Categories;
        /// <summary>
        /// As DateTime fields, an unset birthday or anniversary holds DateTime.MinValue rather than
        /// null, the same marker the mail code in this document tests for missing dates.
        /// </summary>
        public DateTime Birthday;
        public DateTime WeddingAnniversary;
        /// <summary>
        /// Untyped ArrayList, so readers must cast each element; it stays null until assigned.
        /// </summary>
        public ArrayList AttachmentList;        
        public int OrignalNSFDocumentSize;
    }
}
