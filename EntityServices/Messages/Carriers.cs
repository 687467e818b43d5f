namespace Telravex.Acs.Services.Messages.Carriers
{
    public class CreateCarrierRequest
    {
    }

    public class CreateCarrierResponse
    {
    }

    public class DeleteCarrierRequest
    {
    }

    public class DeleteCarrierResponse
    {
    }

    public class GetCarrierRequest
    {
    }

    public class GetCarrierResponse
    {
    }

    public class GetCarriersRequest
    {
    }

    public class GetCarriersResponse
    {
    }

    public class UpdateCarrierRequest
    {
    }

    public class UpdateCarrierResponse
    {
    }
}
