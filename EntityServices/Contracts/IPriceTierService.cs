/*
 * Declares the price tier operations as a contract: create, update, read one, read all and delete,
 * each with its own request and response pair.
 */
namespace Telravex.Acs.Services
{
    using Telravex.Acs.Services.Messages.PriceTier;

    /// <summary>The operations of the PriceTierService.</summary>
    public interface IPriceTierService
    {
        CreatePriceTierResponse CreatePriceTier(CreatePriceTierRequest request);

        UpdatePriceTierResponse UpdatePriceTier(UpdatePriceTierRequest request);

        GetPriceTierResponse GetPriceTier(GetPriceTierRequest request);

        /// <summary>
        /// Reads all tiers with GetAllPriceTiersRequest, and no scoped list read is declared.
        /// </summary>
        GetAllPriceTiersResponse GetAllPriceTiers(GetAllPriceTiersRequest request);

        DeletePriceTierResponse DeletePriceTier(DeletePriceTierRequest request);
    }
}
