namespace Telravex.Workflow.Activities
{
    using System.Workflow.ComponentModel;

    /// <summary>Sends the mail of an order's outcome.</summary>
    public class SendEmailActivity : Activity
    {
    }

    /// <summary>Stores the payments of an order.</summary>
    public class StorePaymentsActivity : Activity
    {
    }

    /// <summary>Records the purchased gift registry items of an order.</summary>
    public class UpdateGiftRegistryActivity : Activity
    {
    }
}
