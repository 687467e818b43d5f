/*
 * Request and response shapes for shipping methods. They cover create, read, update and delete by
 * id, listing by carrier or shop, and the active methods that have a price in a currency or that
 * eShip prices for a parcel weight. They also cover a shipment's ship labels, whether read, saved
 * or fetched from eShip. Responses wrap ShippingMethod, ShippingMethodPrice and ShipLabel entities
 * from the Dal. GetShippingMethodsResponse holds a plain list with no count or paging, unlike the
 * product listings.
 */
namespace Telravex.Acs.Services.Messages.ShippingMethods
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using Telravex.Acs.Dal;

    /// <summary>A method of the carrier, in the carrier's shop.</summary>
    public class CreateShippingMethodRequest
    {
        public long CarrierId { get; set; }

        [Required]
        public string Name { get; set; }

        /// <summary>
        /// Range makes 1 the fewest delivery days, so 0 fails validation.
        /// </summary>
        [Range(1, int.MaxValue)]
        public int DeliveryDays { get; set; }

        public bool Active { get; set; }
    }

    public class CreateShippingMethodResponse
    {
        public ShippingMethod ShippingMethod { get; set; }
    }

    public class DeleteShippingMethodRequest
    {
        public long Id { get; set; }
    }

    public class DeleteShippingMethodResponse
    {
    }

    /// <summary>The active methods of the carrier that have a price in the currency.</summary>
    public class GetActiveShippingMethodsByCarrierAndCurrencyRequest
    {
        public long CarrierId { get; set; }

        [Required]
        public string CurrencyCode { get; set; }
    }

    /// <summary>The active methods of the shop that have a price in the currency.</summary>
    public class GetActiveShippingMethodsByShopAndCurrencyRequest
    {
        public long ShopId { get; set; }

        [Required]
        public string CurrencyCode { get; set; }
    }

    /// <summary>The active methods of the shop, priced by eShip for a parcel of this weight (kg).</summary>
    public class GetActiveShippingMethodsByShopWitheShipRequest
    {
        public long ShopId { get; set; }

        [Required]
        public string CurrencyCode { get; set; }

        /// <summary>
        /// A decimal in kilograms with no Range: 1.5 stands for 1500 g.
        /// </summary>
        public decimal Weight { get; set; }
    }

    /// <summary>The methods, and the rates eShip quotes for them as prices in the currency.</summary>
    public class GetActiveShippingMethodsByShopWitheShipResponse
    {
        public List<ShippingMethod> ShippingMethods { get; set; }

        public List<ShippingMethodPrice> ShippingMethodPrices { get; set; }
    }

    public class GetShipLabelsByShipmentRequest
    {
        public long ShipmentId { get; set; }
    }

    public class GetShipLabelsByShipmentResponse
    {
        public List<ShipLabel> ShipLabels { get; set; }
    }

    public class GetShippingMethodRequest
    {
        public long Id { get; set; }
    }

    public class GetShippingMethodResponse
    {
        public ShippingMethod ShippingMethod { get; set; }
    }

    public class GetShippingMethodsByCarrierRequest
    {
        public long CarrierId { get; set; }
    }

    public class GetShippingMethodsByShopRequest
    {
        public long ShopId { get; set; }
    }

    public class GetShippingMethodsResponse
    {
        public List<ShippingMethod> ShippingMethods { get; set; }
    }

    public class GeteShipLabelsByShipmentFromeShipRequest
    {
        public long ShipmentId { get; set; }
    }

    public class GeteShipLabelsByShipmentFromeShipResponse
    {
        public List<ShipLabel> ShipLabels { get; set; }
    }

    public class SaveShipLabelsByShipmentRequest
    {
        public long ShipmentId { get; set; }

        /// <summary>
        /// [Required] rejects only a null list; an empty ShipLabels list passes.
        /// </summary>
        [Required]
        public List<ShipLabel> ShipLabels { get; set; }
    }

    public class SaveShipLabelsByShipmentResponse
    {
        public List<ShipLabel> ShipLabels { get; set; }
    }

    /// <summary>
    /// Repeats the fields of CreateShippingMethodRequest and adds Id, but it is not a subclass. A
    /// change to the Name or DeliveryDays checks in one class does not reach the other.
    /// </summary>
    public class UpdateShippingMethodRequest
    {
        public long Id { get; set; }

        public long CarrierId { get; set; }

        [Required]
        public string Name { get; set; }

        /// <summary>
        /// Same bound as on create: at least 1 day.
        /// </summary>
        [Range(1, int.MaxValue)]
        public int DeliveryDays { get; set; }

        public bool Active { get; set; }
    }

    public class UpdateShippingMethodResponse
    {
        public ShippingMethod ShippingMethod { get; set; }
    }
}
