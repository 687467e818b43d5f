namespace Telravex.Acs.Services
{
    using System.Linq;
    using System.Net;
    using System.Net.Mail;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Faults;
    using Telravex.Acs.Services.Messages.Shops;

    /// <summary>Sends mail through the SMTP server named in a shop's configuration rows.</summary>
    internal static class ShopMail
    {
        /// <summary>The value of the shop's configuration row of the key; ShopConfigurationNotFound where it has none.</summary>
        public static string Setting(AcsContext db, long shopId, string key)
        {
            ShopConfiguration row = db.ShopConfigurations.FirstOrDefault(c => c.ShopId == shopId && c.Key == key);
            if (row == null)
            {
                throw FaultsAssembler.MakeShopsFaultException(ShopsFault.FaultDetail.ShopConfigurationNotFound);
            }

            return row.Value;
        }

        /// <summary>Sends one plain-text mail from the shop's MailFrom address, with credentials where IsAuthenticatedSmtp is "true".</summary>
        public static void Send(AcsContext db, long shopId, string to, string subject, string body)
        {
            Send(Setting(db, shopId, "SmtpAddress"), int.Parse(Setting(db, shopId, "SmtpPort")), Credentials(db, shopId), Setting(db, shopId, "MailFrom"), to, null, subject, body);
        }

        /// <summary>The shop's SmtpUserName and SmtpPassword where its IsAuthenticatedSmtp is "true", else null.</summary>
        public static NetworkCredential Credentials(AcsContext db, long shopId)
        {
            if (db.ShopConfigurations.Any(c => c.ShopId == shopId && c.Key == "IsAuthenticatedSmtp" && c.Value == "true"))
            {
                return new NetworkCredential(Setting(db, shopId, "SmtpUserName"), Setting(db, shopId, "SmtpPassword"));
            }

            return null;
        }

        /// <summary>Sends one plain-text mail through the SMTP server, with the credentials and a copy to cc where given.</summary>
        public static void Send(string host, int port, NetworkCredential credentials, string from, string to, string cc, string subject, string body)
        {
            using (SmtpClient client = new SmtpClient(host, port) { Credentials = credentials })
            using (MailMessage message = new MailMessage(from, to, subject, body))
            {
                if (!string.IsNullOrEmpty(cc))
                {
                    message.CC.Add(cc);
                }

                client.Send(message);
            }
        }
    }
}
