namespace Telravex.Workflow.Activities
{
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.Workflow.ComponentModel;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services;

    /// <summary>Sends the mail of an order's outcome.</summary>
    public class SendEmailActivity : Activity
    {
        public string SmtpAddress { get; set; }

        public int SmtpPort { get; set; }

        /// <summary>The SMTP login, null where the server takes none.</summary>
        public NetworkCredential Credentials { get; set; }

        public string From { get; set; }

        public string To { get; set; }

        public string CC { get; set; }

        public string Subject { get; set; }

        public string Body { get; set; }

        protected internal override void Execute()
        {
            ShopMail.Send(SmtpAddress, SmtpPort, Credentials, From, To, CC, Subject, Body);
        }
    }

    /// <summary>Stores the payments of an order.</summary>
    public class StorePaymentsActivity : Activity
    {
        public List<Payment> Payments { get; set; }

        protected internal override void Execute()
        {
            using (AcsContext db = new AcsContext())
            {
                db.Payments.UpdateRange(Payments);
                db.SaveChanges();
            }
        }
    }

    /// <summary>Records the purchased gift registry items of an order.</summary>
    public class UpdateGiftRegistryActivity : Activity
    {
        public long OrderId { get; set; }

        /// <summary>Adds the quantity of each line of the order to the purchased quantity of the gift registry item it was for.</summary>
        protected internal override void Execute()
        {
            using (AcsContext db = new AcsContext())
            {
                foreach (LineItem line in db.LineItems.Where(l => l.OrderId == OrderId && l.GiftRegistryItemId != null).ToList())
                {
                    db.GiftRegistryItems.Find(line.GiftRegistryItemId).PurchasedQuantity += line.Quantity;
                }

                db.SaveChanges();
            }
        }
    }
}
