/*
 * Declares three ERP integration calls that send a contact, an order or a product. Each returns
 * void, so a caller gets no response object back.
 */
namespace Telravex.Acs.Services
{
    using Telravex.Acs.Services.Messages.ERPIntegrations;

    /// <summary>The operations of the ERPIntegrationService.</summary>
    public interface IERPIntegrationService
    {
        /// <summary>
        /// CreateContactRequest here resolves through the ERPIntegrations using, so it is a
        /// different type from the request of the same name used by the contact contract.
        /// </summary>
        void CreateContact(CreateContactRequest request);

        void CreateOrder(CreateOrderRequest request);

        void CreateProduct(CreateProductRequest request);
    }
}
