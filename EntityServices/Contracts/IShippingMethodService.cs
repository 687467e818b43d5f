/*
 * Declares the shipping method operations, each taking one request message and returning one
 * response message from the ShippingMethods messages namespace. Besides create, update, delete and
 * a single read, it lists shipping methods by shop or by carrier, optionally narrowed to the
 * active ones in a currency. It also fetches, saves and reads the ship labels of a shipment.
 */
namespace Telravex.Acs.Services
{
    using Telravex.Acs.Services.Messages.ShippingMethods;

    /// <summary>The operations of the ShippingMethodService.</summary>
    public interface IShippingMethodService
    {
        CreateShippingMethodResponse Create(CreateShippingMethodRequest request);

        UpdateShippingMethodResponse Update(UpdateShippingMethodRequest request);

        DeleteShippingMethodResponse Delete(DeleteShippingMethodRequest request);

        GetShippingMethodResponse Read(GetShippingMethodRequest request);

        /// <summary>
        /// The four list reads share GetShippingMethodsResponse and differ only in the request that
        /// picks the filter.
        /// </summary>
        GetShippingMethodsResponse ReadByShop(GetShippingMethodsByShopRequest request);

        GetShippingMethodsResponse ReadActiveByShopAndCurrency(GetActiveShippingMethodsByShopAndCurrencyRequest request);

        GetShippingMethodsResponse ReadByCarrier(GetShippingMethodsByCarrierRequest request);

        GetShippingMethodsResponse ReadActiveByCarrierAndCurrency(GetActiveShippingMethodsByCarrierAndCurrencyRequest request);

        GetActiveShippingMethodsByShopWitheShipResponse ReadActiveShippingMethodsByShopWitheShip(GetActiveShippingMethodsByShopWitheShipRequest request);

        GeteShipLabelsByShipmentFromeShipResponse GetShippingLabelFromeShip(GeteShipLabelsByShipmentFromeShipRequest request);

        SaveShipLabelsByShipmentResponse SaveShippingLabelsByShipment(SaveShipLabelsByShipmentRequest request);

        GetShipLabelsByShipmentResponse GetShippingLabelsByShipment(GetShipLabelsByShipmentRequest request);
    }
}
