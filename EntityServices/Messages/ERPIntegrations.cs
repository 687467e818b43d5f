namespace Telravex.Acs.Services.Messages.ERPIntegrations
{
    /// <summary>A contact that the shop's ERP system pushes in, as ContactService.CreateContact takes it.</summary>
    public class CreateContactRequest : Contacts.CreateContactRequest
    {
    }

    /// <summary>An order that the shop's ERP system pushes in, as OrderService.CreateOrder takes it.</summary>
    public class CreateOrderRequest : Orders.CreateOrderRequest
    {
    }

    /// <summary>A product that the shop's ERP system pushes in, as ProductService.CreateProduct takes it.</summary>
    public class CreateProductRequest : Products.CreateProductRequest
    {
    }
}
