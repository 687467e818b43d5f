namespace Telravex.Acs.Services.Messages.GiftCertificates
{
    public class CreateGiftCertificateRequest
    {
    }

    public class CreateGiftCertificateResponse
    {
    }

    public class DeleteGiftCertificateRequest
    {
    }

    public class DeleteGiftCertificateResponse
    {
    }

    public class GetGiftCertificateByAmountRequest
    {
    }

    public class GetGiftCertificateByAmountResponse
    {
    }
}
