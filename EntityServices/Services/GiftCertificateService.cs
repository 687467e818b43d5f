/*
 * Creates, deletes and looks up gift certificates, and keeps at most one per shop, currency and
 * amount by looking for a matching row before each insert. Creation reuses DiscountService's shop
 * check and currency code lookup. Deletion and lookup share Found, which turns a missing
 * certificate into a validation fault naming the request.
 */
namespace Telravex.Acs.Services
{
    using System.Linq;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Faults;
    using Telravex.Acs.Services.Messages.GiftCertificates;

    /// <summary>The gift certificates a shop sells, one per amount and currency.</summary>
    public class GiftCertificateService : IGiftCertificateService
    {
        /// <summary>The problem named when the shop already sells a gift certificate of the amount and currency.</summary>
        private static readonly string DuplicateGiftCertificate = "The shop already sells a gift certificate of this amount and currency.";

        public CreateGiftCertificateResponse CreateGiftCertificate(CreateGiftCertificateRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<CreateGiftCertificateRequest>(request, "CreateGiftCertificateRequest");
            using (AcsContext db = new AcsContext())
            {
                // The order matters: the shop is checked, then the code is resolved to an id, and
                // only that id is used in the duplicate test and in the new row.
                DiscountService.CheckShop(db, request.ShopId, "CreateGiftCertificateRequest");
                long currencyId = DiscountService.FindCurrencyId(db, request.CurrencyCode, "CreateGiftCertificateRequest");
                // Example: if a shop already sells a certificate of amount 50 in one currency,
                // another 50 in that currency throws, but 50 in another currency or 25 in the same
                // one is accepted.
                if (db.GiftCertificates.Any(g => g.ShopId == request.ShopId && g.CurrencyId == currencyId && g.Amount == request.Amount))
                {
                    throw FaultsAssembler.MakeValidationFaultException("CreateGiftCertificateRequest", DuplicateGiftCertificate);
                }

                GiftCertificate certificate = new GiftCertificate { ShopId = request.ShopId, CurrencyId = currencyId, Amount = request.Amount };
                db.GiftCertificates.Add(certificate);
                db.SaveChanges();
                return new CreateGiftCertificateResponse { GiftCertificate = certificate };
            }
        }

        public DeleteGiftCertificateResponse DeleteGiftCertificate(DeleteGiftCertificateRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<DeleteGiftCertificateRequest>(request, "DeleteGiftCertificateRequest");
            using (AcsContext db = new AcsContext())
            {
                // Find gives null for an unknown id and Found throws on it, so Remove is never
                // reached with null.
                db.GiftCertificates.Remove(Found(db.GiftCertificates.Find(request.Id), "DeleteGiftCertificateRequest"));
                db.SaveChanges();
                return new DeleteGiftCertificateResponse();
            }
        }

        /// <summary>The shop's gift certificate of the amount in the currency.</summary>
        public GetGiftCertificateByAmountResponse GetGiftCertificateByAmount(GetGiftCertificateByAmountRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetGiftCertificateByAmountRequest>(request, "GetGiftCertificateByAmountRequest");
            using (AcsContext db = new AcsContext())
            {
                // The join matches on the currency code instead of resolving the code first, so an
                // unknown code finds no row and the caller gets the gift certificate not found
                // fault, not a currency fault.
                GiftCertificate certificate = (from g in db.GiftCertificates
                                               join c in db.Currencies on g.CurrencyId equals c.Id
                                               where g.ShopId == request.ShopId && c.Code == request.CurrencyCode && g.Amount == request.Amount
                                               select g).FirstOrDefault();
                return new GetGiftCertificateByAmountResponse { GiftCertificate = Found(certificate, "GetGiftCertificateByAmountRequest") };
            }
        }

        private static GiftCertificate Found(GiftCertificate certificate, string requestName)
        {
            if (certificate == null)
            {
                throw FaultsAssembler.MakeValidationFaultException(requestName, "Gift certificate not found.");
            }

            return certificate;
        }
    }
}
