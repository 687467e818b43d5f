namespace Telravex.Acs.Services.Messages.GiftRegistries
{
    /// <summary>What goes wrong in the GiftRegistries area.</summary>
    public class GiftRegistriesFault
    {
        public enum FaultDetail
        {
            GiftRegistryNotFound,
            GiftRegistryItemNotFound
        }

        public FaultDetail Error { get; set; }
    }
}
