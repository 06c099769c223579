// Stand-in for the order/licence server and its client library (Aladdin.VendorCenter.FactoryDB):
// SMTP setup and the vendors' licence-expiration mail. Mail goes through System.Net.Mail to the configured
// SMTP server ("host" or "host:port"), or into the store's pickup folder (<store>.mail/) when none is set.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Xml.Linq;

namespace Aladdin.VendorCenter.FactoryDB
{
    public partial class HaspSrmDB
    {
        public FdbReturnCode HASPGetSMTPSetup(out string outServer, out string outUserName, out string outPassword, out string outSender)
        {
            string server = null, user = null, password = null, sender = null;
            FdbReturnCode rc = Call(() =>
            {
                XElement settings = _store.Settings;
                server = Store.Str(settings, "SmtpServer");
                user = Store.Str(settings, "SmtpUser");
                password = Store.Str(settings, "SmtpPassword");
                sender = Store.Str(settings, "SmtpSender");
                return FdbReturnCode.FDB_SUCCESS;
            });
            outServer = server;
            outUserName = user;
            outPassword = password;
            outSender = sender;
            return rc;
        }

        public FdbReturnCode HASPUpdateSMTPSetup(ref string refServer, ref string refUserName, ref string refPassword, ref string refSender)
        {
            string server = (refServer ?? string.Empty).Trim(), user = refUserName ?? string.Empty;
            string password = refPassword ?? string.Empty, sender = (refSender ?? string.Empty).Trim();
            FdbReturnCode rc = Call(() =>
            {
                if (!Has((int)FDBPERMISIONS.PUBLISHER))
                    return FdbReturnCode.FDB_SERVER_INSUFFICIENT_PRIVILEGES;
                XElement settings = _store.Settings;
                Store.Set(settings, "SmtpServer", server);
                Store.Set(settings, "SmtpUser", user);
                Store.Set(settings, "SmtpPassword", password);
                Store.Set(settings, "SmtpSender", sender);
                return FdbReturnCode.FDB_SUCCESS;
            }, true);
            if (rc == FdbReturnCode.FDB_SUCCESS)
            {
                refServer = server;
                refUserName = user;
                refPassword = password;
                refSender = sender;
            }
            return rc;
        }

        /// <summary>Sends a test mail to inAddress with the stored SMTP setup.</summary>
        public FdbReturnCode HASPTestSMTPServer(string inAddress)
        {
            return Call(() =>
            {
                if (string.IsNullOrWhiteSpace(inAddress))
                    return FdbReturnCode.FDB_SERVER_EMAIL_EMPTY_RECIPIENT_LIST;
                return SendMail(new[] { inAddress.Trim() }, "SMTP test",
                    "This message tests the mail setup of the server " + Store.Str(_store.Root, "Version") + ".");
            });
        }

        private FdbReturnCode SendMail(IEnumerable<string> inTo, string inSubject, string inBody,
                                       string inAttachmentName = null, byte[] inAttachment = null)
        {
            XElement settings = _store.Settings;
            string server = Store.Str(settings, "SmtpServer");
            string sender = Store.Str(settings, "SmtpSender");
            try
            {
                using (MailMessage message = new MailMessage())
                using (SmtpClient client = new SmtpClient())
                {
                    message.From = new MailAddress(sender.Length > 0 ? sender : "factorydb@" + Dns.GetHostName());
                    foreach (string address in inTo.Distinct(StringComparer.OrdinalIgnoreCase))
                        message.To.Add(address);
                    if (message.To.Count == 0)
                        return FdbReturnCode.FDB_SERVER_NO_RECEPIENTS_DEFINED;
                    message.Subject = inSubject;
                    message.Body = inBody;
                    if (inAttachment != null)
                        message.Attachments.Add(new Attachment(new MemoryStream(inAttachment), inAttachmentName));

                    if (server.Length == 0)
                    {
                        Directory.CreateDirectory(_store.MailPickupFolder);
                        client.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
                        client.PickupDirectoryLocation = _store.MailPickupFolder;
                    }
                    else
                    {
                        string[] hostPort = server.Split(':');
                        client.Host = hostPort[0];
                        if (hostPort.Length > 1)
                            client.Port = int.Parse(hostPort[1], CultureInfo.InvariantCulture);
                        string user = Store.Str(settings, "SmtpUser");
                        if (user.Length > 0)
                            client.Credentials = new NetworkCredential(user, Store.Str(settings, "SmtpPassword"));
                    }
                    client.Send(message);
                }
                return FdbReturnCode.FDB_SUCCESS;
            }
            catch (Exception ex) when (ex is SmtpException || ex is FormatException || ex is IOException
                                       || ex is InvalidOperationException || ex is UnauthorizedAccessException)
            {
                ErrorTranslator.LastErrorCode = ex.Message;
                return FdbReturnCode.FDB_SERVER_EMAIL_UNABLE_RELAY;
            }
        }

        public FdbReturnCode HaspGetMailInfo(int inVendorId, out IMailInfo outMailInfo)
        {
            IMailInfo info = null;
            FdbReturnCode rc = Call(() =>
            {
                if (_store.Row("Vendors", inVendorId) == null)
                    return FdbReturnCode.FDB_VENDOR_DOES_NOT_EXIST;
                XElement row = MailRow(inVendorId);
                MailInfo mail = new MailInfo { VendorID = inVendorId };
                if (row != null)
                {
                    mail.DaysAlert = Store.Int(row, "DaysAlert");
                    mail.SeatsAlert = Store.Int(row, "SeatsAlert");
                    mail.ActivationsAlert = Store.Int(row, "ActivationsAlert");
                    mail.Recipients = Store.Ids(row, "Recipients").Select(id => _store.Row("Users", id)).Where(u => u != null)
                        .Select(ToUser).ToList();
                    mail.ExternalRecipients = row.Elements("External")
                        .Select(e => new UserMailData(Store.Str(e, "UserName"), Store.Str(e, "Mail"))).ToList();
                }
                info = mail;
                return FdbReturnCode.FDB_SUCCESS;
            });
            outMailInfo = info;
            return rc;
        }

        private XElement MailRow(int inVendorId)
        {
            return _store.Rows("MailInfos").FirstOrDefault(m => Store.Int(m, "VendorID") == inVendorId);
        }

        /// <summary>Stores the settings got from HaspGetMailInfo (its vendor is the one it was read for).</summary>
        public FdbReturnCode HaspSetMailInfo(IMailInfo inMailInfo)
        {
            return Call(() =>
            {
                if (!Has((int)FDBPERMISIONS.PUBLISHER))
                    return FdbReturnCode.FDB_SERVER_INSUFFICIENT_PRIVILEGES;
                MailInfo mail = inMailInfo as MailInfo;
                if (mail == null || _store.Row("Vendors", mail.VendorID) == null)
                    return FdbReturnCode.FDB_VENDOR_DOES_NOT_EXIST;
                List<int> recipients = (mail.Recipients ?? new List<IUser>()).Where(u => u != null).Select(u => u.AccountID).ToList();
                if (recipients.Any(id => _store.Row("Users", id) == null))
                    return FdbReturnCode.FDB_USER_DOES_NOT_EXIST;

                XElement row = MailRow(mail.VendorID);
                if (row == null)
                {
                    row = new XElement("MailInfo");
                    Store.Set(row, "VendorID", mail.VendorID);
                    _store.Table("MailInfos").Add(row);
                }
                Store.Set(row, "DaysAlert", mail.DaysAlert);
                Store.Set(row, "SeatsAlert", mail.SeatsAlert);
                Store.Set(row, "ActivationsAlert", mail.ActivationsAlert);
                Store.Set(row, "Recipients", recipients);
                row.Elements("External").Remove();
                foreach (UserMailData external in mail.ExternalRecipients ?? new List<UserMailData>())
                {
                    XElement element = new XElement("External");
                    Store.Set(element, "UserName", external.UserName);
                    Store.Set(element, "Mail", external.Mail);
                    row.Add(element);
                }
                return FdbReturnCode.FDB_SUCCESS;
            }, true);
        }

        /// <summary>Mails the vendor's licence-expiration notice to its recipients now.</summary>
        public FdbReturnCode HaspNotifyLicenseExpiration(IVendor inVendor)
        {
            return Call(() =>
            {
                XElement vendor = inVendor == null ? null : _store.Row("Vendors", inVendor.VendorID);
                if (vendor == null)
                    return FdbReturnCode.FDB_VENDOR_DOES_NOT_EXIST;
                XElement row = MailRow(inVendor.VendorID);
                if (row == null)
                    return FdbReturnCode.FDB_SERVER_NO_RECEPIENTS_DEFINED;
                List<string> to = Store.Ids(row, "Recipients").Select(id => _store.Row("Users", id)).Where(u => u != null)
                    .Select(u => Store.Str(u, "EMail"))
                    .Concat(row.Elements("External").Select(e => Store.Str(e, "Mail")))
                    .Where(a => a.Length > 0).ToList();
                if (to.Count == 0)
                    return FdbReturnCode.FDB_SERVER_NO_RECEPIENTS_DEFINED;
                string body = string.Format(CultureInfo.InvariantCulture,
                    "Licence expiration notice for batch {0} ({1}).\r\nAlerts are sent {2} days before expiration, "
                    + "at {3} seats left and at {4} activations left.",
                    Store.Str(vendor, "Name"), Store.Str(vendor, "BatchCode"),
                    Store.Int(row, "DaysAlert"), Store.Int(row, "SeatsAlert"), Store.Int(row, "ActivationsAlert"));
                return SendMail(to, "Licence expiration notice: " + Store.Str(vendor, "Name"), body);
            });
        }
    }
}
