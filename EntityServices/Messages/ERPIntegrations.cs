namespace Telravex.Acs.Services.Messages.ERPIntegrations
{
    public class CreateContactRequest
    {
        public long ContactId { get; set; }
    }

    public class CreateOrderRequest
    {
        public long OrderId { get; set; }
    }

    public class CreateProductRequest
    {
        public long ProductId { get; set; }
    }
}
