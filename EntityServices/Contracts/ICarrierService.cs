/*
 * Declares the carrier operations as a contract: create, update, delete, a single read, and two
 * reads scoped by shop that share one message pair.
 */
namespace Telravex.Acs.Services
{
    using Telravex.Acs.Services.Messages.Carriers;

    /// <summary>The operations of the CarrierService.</summary>
    public interface ICarrierService
    {
        CreateCarrierResponse CreateCarrier(CreateCarrierRequest request);

        UpdateCarrierResponse UpdateCarrier(UpdateCarrierRequest request);

        DeleteCarrierResponse DeleteCarrier(DeleteCarrierRequest request);

        GetCarrierResponse GetCarrier(GetCarrierRequest request);

        GetCarriersResponse GetCarriersByShop(GetCarriersRequest request);

        /// <summary>
        /// Takes the same GetCarriersRequest and returns the same GetCarriersResponse as
        /// GetCarriersByShop, so only the method a caller picks tells the two shop reads apart.
        /// </summary>
        GetCarriersResponse ReadActiveByShop(GetCarriersRequest request);
    }
}
