/*
 * Declares the product variation operations as a contract: create, update, delete, a single read,
 * a second read with New messages, a list read and a read by type name.
 */
namespace Telravex.Acs.Services
{
    using Telravex.Acs.Services.Messages.ProductVariations;

    /// <summary>The operations of the ProductVariationService.</summary>
    public interface IProductVariationService
    {
        CreateProductVariationResponse CreateProductVariation(CreateProductVariationRequest request);

        UpdateProductVariationResponse UpdateProductVariation(UpdateProductVariationRequest request);

        DeleteProductVariationResponse DeleteProductVariation(DeleteProductVariationRequest request);

        GetProductVariationResponse GetProductVariation(GetProductVariationRequest request);

        /// <summary>
        /// The request name is plural, NewGetProductVariationsRequest, while the response is
        /// singular, NewGetProductVariationResponse, and both names must be used exactly as
        /// written.
        /// </summary>
        NewGetProductVariationResponse GetProductVariationNew(NewGetProductVariationsRequest request);

        GetProductVariationsResponse GetProductVariations(GetProductVariationsRequest request);

        /// <summary>
        /// The read by type name parallels GetProductsByTypeName on the product contract, each with
        /// its own messages.
        /// </summary>
        GetProductVariationByTypeNameResponse GetProductVariationByTypeName(GetProductVariationByTypeNameRequest request);
    }
}
