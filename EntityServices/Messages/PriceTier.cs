namespace Telravex.Acs.Services.Messages.PriceTier
{
    public class CreatePriceTierRequest
    {
    }

    public class CreatePriceTierResponse
    {
    }

    public class DeletePriceTierRequest
    {
    }

    public class DeletePriceTierResponse
    {
    }

    public class GetAllPriceTiersRequest
    {
    }

    public class GetAllPriceTiersResponse
    {
    }

    public class GetPriceTierRequest
    {
    }

    public class GetPriceTierResponse
    {
    }

    public class UpdatePriceTierRequest
    {
    }

    public class UpdatePriceTierResponse
    {
    }
}
