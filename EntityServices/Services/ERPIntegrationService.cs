/*
 * Accepts contact, order and product records pushed in by an ERP system, validates each request
 * under its type name, and hands the same request object to a new ContactService, OrderService or
 * ProductService, whose own checks and writes then apply; none of these methods returns anything
 * to the caller.
 */
namespace Telravex.Acs.Services
{
    using Telravex.Acs.Services.Messages.ERPIntegrations;

    /// <summary>The records that a shop's ERP system pushes in, created by the services that own them.</summary>
    public class ERPIntegrationService : IERPIntegrationService
    {
        public void CreateContact(CreateContactRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<CreateContactRequest>(request, "CreateContactRequest");
            new ContactService().CreateContact(request);
        }

        public void CreateOrder(CreateOrderRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<CreateOrderRequest>(request, "CreateOrderRequest");
            new OrderService().CreateOrder(request);
        }

        public void CreateProduct(CreateProductRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<CreateProductRequest>(request, "CreateProductRequest");
            new ProductService().CreateProduct(request);
        }
    }
}
