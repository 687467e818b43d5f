namespace Telravex.Acs.Services.Messages.OrderProcessing
{
    public class SubmitOrderRequest
    {
    }

    public class SubmitOrderResponse
    {
    }
}
