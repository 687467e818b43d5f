namespace Telravex.Acs.Services.Messages.ShippingMethods
{
    /// <summary>What goes wrong in the ShippingMethods area.</summary>
    public class ShippingMethodFault
    {
        public enum FaultDetail
        {
            ShippingMethodNotFound,
            CarrierNotFound,
            ShipmentNotFound
        }

        public FaultDetail Error { get; set; }
    }
}
