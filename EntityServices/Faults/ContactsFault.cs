namespace Telravex.Acs.Services.Messages.Contacts
{
    /// <summary>What goes wrong in the Contacts area.</summary>
    public class ContactsFault
    {
        public enum Detail
        {
            ContactNotFound,
            CustomerNotFound,
            SubscriptionNotFound
        }

        public Detail Error { get; set; }
    }
}
