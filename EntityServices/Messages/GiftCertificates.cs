/*
 * Request and response shapes for creating, deleting and looking up a shop's gift certificates by
 * currency and amount. Each non-delete response wraps the data-access GiftCertificate.
 */
namespace Telravex.Acs.Services.Messages.GiftCertificates
{
    using System.ComponentModel.DataAnnotations;
    using Telravex.Acs.Dal;

    public class CreateGiftCertificateRequest
    {
        public long ShopId { get; set; }

        [Required]
        public string CurrencyCode { get; set; }

        [Range(0, double.MaxValue)]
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
    }

    public class GetGiftCertificateByAmountRequest
    {
        public long ShopId { get; set; }

        [Required]
        public string CurrencyCode { get; set; }

        /// <summary>
        /// Unlike the create request, this Amount carries no Range attribute, so a negative value
        /// passes validation.
        /// </summary>
        public decimal Amount { get; set; }
    }

    public class GetGiftCertificateByAmountResponse
    {
        public GiftCertificate GiftCertificate { get; set; }
    }
}
