namespace Telravex.Acs.Services.Messages.Carriers
{
    /// <summary>What goes wrong in the Carriers area.</summary>
    public class CarrierFault
    {
        public enum FaultDetail
        {
            CarrierNotFound,
            DuplicateCarrierName,
            CarrierInUse
        }

        public FaultDetail Error { get; set; }
    }
}
