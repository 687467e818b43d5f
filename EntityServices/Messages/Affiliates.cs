namespace Telravex.Acs.Services.Messages.Affiliates
{
    public class CreateAffiliateRequest
    {
    }

    public class CreateAffiliateResponse
    {
    }

    public class DeleteAffiliateRequest
    {
    }

    public class DeleteAffiliateResponse
    {
    }

    public class ReadAffiliateByCodeRequest
    {
    }

    public class ReadAffiliateBySearchTermRequest
    {
    }

    public class ReadAffiliateBySearchTermResponse
    {
    }

    public class ReadAffiliateRequest
    {
    }

    public class ReadAffiliateResponse
    {
    }

    public class UpdateAffiliateRequest
    {
    }

    public class UpdateAffiliateResponse
    {
    }
}
