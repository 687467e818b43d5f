/*
 * Declares the gift certificate operations as a contract: create, delete and a read that looks a
 * certificate up by amount.
 */
namespace Telravex.Acs.Services
{
    using Telravex.Acs.Services.Messages.GiftCertificates;

    /// <summary>The operations of the GiftCertificateService.</summary>
    public interface IGiftCertificateService
    {
        CreateGiftCertificateResponse CreateGiftCertificate(CreateGiftCertificateRequest request);

        DeleteGiftCertificateResponse DeleteGiftCertificate(DeleteGiftCertificateRequest request);

        /// <summary>
        /// The only read declared here is by amount, and no read by id is declared.
        /// </summary>
        GetGiftCertificateByAmountResponse GetGiftCertificateByAmount(GetGiftCertificateByAmountRequest request);
    }
}
