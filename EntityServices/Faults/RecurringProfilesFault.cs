/*
 * Names each way a RecurringProfiles request can fail, carried back as one fault value.
 */
namespace Telravex.Acs.Services.Messages.RecurringProfiles
{
    /// <summary>What goes wrong in the RecurringProfiles area.</summary>
    public class RecurringProfilesFault
    {
        public enum FaultDetail
        {
            RecurringProfileNotFound,
            DuplicateRecurringProfileName,
            DurationModifierNotFound,
            RecurringItemNotFound,
            PaymentProfileNotFound
        }

        /// <summary>
        /// Unset, this reads as RecurringProfileNotFound, the zero member.
        /// </summary>
        public FaultDetail Error { get; set; }
    }
}
