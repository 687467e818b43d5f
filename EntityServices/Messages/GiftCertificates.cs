namespace Telravex.Acs.Services.Messages.GiftCertificates
{
    using Telravex.Acs.Dal;

    public class CreateGiftCertificateRequest
    {
        public long ShopId { get; set; }

        public string CurrencyCode { get; set; }

        public decimal Amount { get; set; }
    }

    public class CreateGiftCertificateResponse
    {
        public GiftCertificate GiftCertificate { get; set; }
    }

    public class DeleteGiftCertificateRequest
    {
        public long Id { get; set; }
    }

    public class DeleteGiftCertificateResponse
    {
        public bool Deleted { get; set; }
    }

    public class GetGiftCertificateByAmountRequest
    {
        public long ShopId { get; set; }

        public string CurrencyCode { get; set; }

        public decimal Amount { get; set; }
    }

    public class GetGiftCertificateByAmountResponse
    {
        public GiftCertificate GiftCertificate { get; set; }
    }
}
