namespace Telravex.Acs.Dal
{
    /// <summary>A way a carrier ships the orders of a shop.</summary>
    public class ShippingMethod
    {
        public long Id { get; set; }

        public long ShopId { get; set; }

        public long CarrierId { get; set; }

        public string Name { get; set; }

        /// <summary>The days a parcel takes to arrive: the service level that eShip rates.</summary>
        public int DeliveryDays { get; set; }

        public bool Active { get; set; }
    }

    /// <summary>The price of a shipping method in a currency.</summary>
    public class ShippingMethodPrice
    {
        public long Id { get; set; }

        public long ShippingMethodId { get; set; }

        public string CurrencyCode { get; set; }

        public decimal Price { get; set; }
    }

    /// <summary>A parcel sent by a shipping method from one address to another.</summary>
    public class Shipment
    {
        public long Id { get; set; }

        public long ShippingMethodId { get; set; }

        public string ShipFrom { get; set; }

        public string ShipTo { get; set; }

        public decimal Weight { get; set; }
    }

    /// <summary>A shipping label of a shipment, with its tracking number.</summary>
    public class ShipLabel
    {
        public long Id { get; set; }

        public long ShipmentId { get; set; }

        public string TrackingNumber { get; set; }

        public string Label { get; set; }
    }
}
