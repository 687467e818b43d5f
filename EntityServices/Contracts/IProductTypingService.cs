/*
 * Declares the product typing operations as a contract: list and single reads of product types,
 * read and save of typing information, and create, modify and delete of a product type.
 */
namespace Telravex.Acs.Services
{
    using Telravex.Acs.Services.Messages.ProductTyping;

    /// <summary>The operations of the ProductTypingService.</summary>
    public interface IProductTypingService
    {
        GetProductTypesResponse GetProductTypes(GetProductTypesRequest request);

        GetProductTypeResponse GetProductType(GetProductTypeRequest request);

        /// <summary>
        /// GetTypingInformation and SaveTypingInformation both return TypingInformationResponse, so
        /// a save hands back the same shape a read does.
        /// </summary>
        TypingInformationResponse GetTypingInformation(GetTypingInformationRequest request);

        TypingInformationResponse SaveTypingInformation(SaveTypingInformationRequest request);

        CreateProductTypeResponse CreateProductType(CreateProductTypeRequest request);

        /// <summary>
        /// The change operation is named Modify rather than Update, and its messages follow that
        /// name.
        /// </summary>
        ModifyProductTypeResponse ModifyProductType(ModifyProductTypeRequest request);

        DeleteProductTypeResponse DeleteProductType(DeleteProductTypeRequest request);
    }
}
