/*
 * Each public method validates its request, opens an AcsContext used only for that call, and adds,
 * reads or edits one AffiliatePrice row, saving before it returns. A price is found either by its
 * id through Find, or by affiliate and currency code through FindPrice. FindPrice first checks
 * that both the affiliate and the currency exist. A missing affiliate, currency or price becomes
 * an affiliate-prices fault exception whose detail names what was not found.
 */
namespace Telravex.Acs.Services
{
    using System.Linq;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Faults;
    using Telravex.Acs.Services.Messages.AffiliatePrices;

    /// <summary>What each affiliate earns on a sale it sent, per currency: an amount or a percentage.</summary>
    public class AffiliatePriceService : IAffiliatePriceService
    {
        public AddAffiliatePriceResponse AddAffiliatePrice(AddAffiliatePriceRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<AddAffiliatePriceRequest>(request, "AddAffiliatePriceRequest");
            using (AcsContext db = new AcsContext())
            {
                // Both checks run before the row is built, so an unknown affiliate id or currency
                // code faults and nothing is added.
                CheckAffiliateAndCurrency(db, request.AffiliateId, request.CurrencyCode);
                AffiliatePrice price = new AffiliatePrice
                {
                    AffiliateId = request.AffiliateId,
                    CurrencyCode = request.CurrencyCode,
                    Price = request.Price,
                    IsPercentage = request.IsPercentage
                };
                db.AffiliatePrices.Add(price);
                db.SaveChanges();
                return new AddAffiliatePriceResponse { AffiliatePrice = price };
            }
        }

        public UpdateAffiliatePriceResponse UpdateAffiliatePrice(UpdateAffiliatePriceRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<UpdateAffiliatePriceRequest>(request, "UpdateAffiliatePriceRequest");
            using (AcsContext db = new AcsContext())
            {
                // Found turns a null result from Find into the AffiliatePriceNotFound fault. Only
                // Price and IsPercentage change, so the row keeps its affiliate and currency.
                AffiliatePrice price = Found(db.AffiliatePrices.Find(request.Id));
                price.Price = request.Price;
                price.IsPercentage = request.IsPercentage;
                db.SaveChanges();
                return new UpdateAffiliatePriceResponse { AffiliatePrice = price };
            }
        }

        public UpdateAffiliatePriceByCurrencyResponse UpdateByCurrency(UpdateAffiliatePriceByCurrencyRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<UpdateAffiliatePriceByCurrencyRequest>(request, "UpdateAffiliatePriceByCurrencyRequest");
            using (AcsContext db = new AcsContext())
            {
                // Same edit as UpdateAffiliatePrice, but the row is picked by affiliate and
                // currency code instead of by id.
                AffiliatePrice price = FindPrice(db, request.AffiliateId, request.CurrencyCode);
                price.Price = request.Price;
                price.IsPercentage = request.IsPercentage;
                db.SaveChanges();
                return new UpdateAffiliatePriceByCurrencyResponse { AffiliatePrice = price };
            }
        }

        public ReadAffiliatePriceResponse ReadAffiliatePrice(ReadAffiliatePriceRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<ReadAffiliatePriceRequest>(request, "ReadAffiliatePriceRequest");
            using (AcsContext db = new AcsContext())
            {
                // A read by id faults rather than answering null when no price has that id.
                return new ReadAffiliatePriceResponse { AffiliatePrice = Found(db.AffiliatePrices.Find(request.Id)) };
            }
        }

        public ReadAffiliatePriceByCurrencyResponse ReadByCurrency(ReadAffiliatePriceByCurrencyRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<ReadAffiliatePriceByCurrencyRequest>(request, "ReadAffiliatePriceByCurrencyRequest");
            using (AcsContext db = new AcsContext())
            {
                return new ReadAffiliatePriceByCurrencyResponse { AffiliatePrice = FindPrice(db, request.AffiliateId, request.CurrencyCode) };
            }
        }

        /// <summary>
        /// The affiliate is checked first, so when both the affiliate and the currency are unknown,
        /// the fault reports AffiliateNotFound. The currency is matched by its Code, not by an id.
        /// </summary>
        private static void CheckAffiliateAndCurrency(AcsContext db, long affiliateId, string currencyCode)
        {
            if (!db.Affiliates.Any(a => a.Id == affiliateId))
            {
                throw FaultsAssembler.MakeAffiliatePricesFaultException(AffiliatePricesFault.FaultDetail.AffiliateNotFound);
            }

            if (!db.Currencies.Any(c => c.Code == currencyCode))
            {
                throw FaultsAssembler.MakeAffiliatePricesFaultException(AffiliatePricesFault.FaultDetail.CurrencyNotFound);
            }
        }

        private static AffiliatePrice FindPrice(AcsContext db, long affiliateId, string currencyCode)
        {
            CheckAffiliateAndCurrency(db, affiliateId, currencyCode);
            // If several rows share the affiliate and currency, FirstOrDefault without an ordering
            // returns any one of them. If none match, Found raises AffiliatePriceNotFound.
            return Found(db.AffiliatePrices.FirstOrDefault(p => p.AffiliateId == affiliateId && p.CurrencyCode == currencyCode));
        }

        /// <summary>
        /// Shared null check for the lookup paths, so every not-found case yields the same fault
        /// detail.
        /// </summary>
        private static AffiliatePrice Found(AffiliatePrice price)
        {
            if (price == null)
            {
                throw FaultsAssembler.MakeAffiliatePricesFaultException(AffiliatePricesFault.FaultDetail.AffiliatePriceNotFound);
            }

            return price;
        }
    }
}
