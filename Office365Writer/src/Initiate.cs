/*
 * Creates an Exchange Web Services client for a chosen server version. It signs in with the given
 * account, finds the endpoint by autodiscover, optionally impersonates another mailbox by SMTP
 * address, and raises the time-out. Failures are reported through two events, one for autodiscover
 * errors and one for any other error, and the method then returns null.
 */
using System;
using Microsoft.Exchange.WebServices.Autodiscover;
using Microsoft.Exchange.WebServices.Data;
using System.Net;
using log4net;
using log4net.Config;
using System.Net.Security;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;

namespace Office365Writer
{
    /// <summary>
    /// This Class will initiate and authenticate the user 
    /// </summary>
    class Initiate
    {
        /// <summary>
        /// Both delegates receive the account id that was passed to Authenticate.
        /// </summary>
        internal delegate void InvalidCredentials(String office365UserID);
        internal delegate void UserNotFound(String office365UserId);

        internal event InvalidCredentials InvalidCredentialsEvent;
        internal event UserNotFound UserNotFoundEvent;

        
        /// <summary>
        /// This function authenticates the user mail box member
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ExchangeService Authenticate(String p_impersonatedUser, String p_office365UserId, String p_office365UserPassword, Office365Engine.ExchangeServerVersion p_serverVersion)
        {
            ExchangeService service = null;
            HttpWebRequest request;

            try
            {
                try
                {
                    // This callback is process-wide, so it applies to every HTTPS connection made
                    // through ServicePointManager, not only to this service.
                    ServicePointManager.ServerCertificateValidationCallback = RemoteCertificateValidationCallback;
                    // A version outside the three listed cases leaves service null, and the method
                    // then returns null without raising an event.
                    switch (p_serverVersion)
                    {
                        case Office365Engine.ExchangeServerVersion.EXCHANGE2007SP1:
                            service = new ExchangeService(ExchangeVersion.Exchange2007_SP1);
                            break;
                        case Office365Engine.ExchangeServerVersion.EXCHANGE2010:
                            service = new ExchangeService(ExchangeVersion.Exchange2010);
                            break;
                        case Office365Engine.ExchangeServerVersion.EXCHANGE2010SP1:
                            service = new ExchangeService(ExchangeVersion.Exchange2010_SP1);
                            break;
                    }
                    if (service != null)
                    {
                        // With an empty id or password, the service is returned with no
                        // credentials and no URL set.
                        if (!string.IsNullOrEmpty(p_office365UserId))
                        {
                            if (!string.IsNullOrEmpty(p_office365UserPassword))
                            {
                                service.Credentials = new WebCredentials(p_office365UserId, p_office365UserPassword);
                                // Autodiscover follows a redirect only when
                                // RedirectionUrlValidationCallback accepts it. Credentials are set
                                // first because the lookup signs in with them.
                                service.AutodiscoverUrl(p_office365UserId, RedirectionUrlValidationCallback);
                                if (!string.IsNullOrEmpty(p_impersonatedUser))
                                    service.ImpersonatedUserId = new ImpersonatedUserId(ConnectingIdType.SmtpAddress, p_impersonatedUser);
                                if (service != null && service.Url != null) //setting time-out for heavy attachements mbox
                                {
                                    request = (HttpWebRequest)WebRequest.Create(service.Url);
                                    if (request != null)
                                    {
                                        request.KeepAlive = false;
                                        request.SendChunked = true;
                                        request.ReadWriteTimeout = Int32.MaxValue;
                                        request.Timeout = Int32.MaxValue;
                                        // Int32.MaxValue milliseconds is about 24.8 days, which in
                                        // effect removes the limit.
                                        service.Timeout = Int32.MaxValue;
                                    }
                                }
                            }
                        }
                    }
                }
                catch (AutodiscoverLocalException aex)
                {
                    // AutodiscoverLocalException is treated as bad credentials. The null checks
                    // are needed because an event with no subscribers is null.
                    if (InvalidCredentialsEvent != null) InvalidCredentialsEvent(p_office365UserId);
                    ExceptionLogger.logError("Office365Writer Initiate Class Authenticate() :", aex);
                    return null;
                }
                catch (Exception ex)
                {
                    // Any other failure is reported as the user not being found.
                    if (UserNotFoundEvent != null) UserNotFoundEvent(p_office365UserId);
                    ExceptionLogger.logError("Office365Writer Initiate Class Authenticate() :", ex);
                    return null;
                }
            }
            catch (Exception ex)
            {
                // Reached only if an event handler or the logger above throws; the service built
                // so far is then returned instead of null.
                ExceptionLogger.logError("Office365Writer Initiate Class Authenticate() :", ex);
            }            
            return service;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool RedirectionUrlValidationCallback(String redirectionUrl)
        {
            // Accepts only one fixed autodiscover address, and any other redirect target is
            // refused.
            return (redirectionUrl == "https://autodiscover-s.outlook.com/autodiscover/autodiscover.xml");
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool RemoteCertificateValidationCallback(Object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            // Accepts a server certificate only when there are no SSL policy errors.
            return sslPolicyErrors == SslPolicyErrors.None;
        }
    }
}
