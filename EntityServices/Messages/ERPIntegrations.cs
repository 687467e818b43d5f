namespace Telravex.Acs.Services.Messages.ERPIntegrations
{
    public class CreateContactRequest
    {
    }

    public class CreateOrderRequest
    {
    }

    public class CreateProductRequest
    {
    }
}
