/*
 * Stores one price per shipping method and currency code, keyed by that pair rather than by an id.
 * Add checks the method, the currency and the pair's uniqueness before inserting. Update, remove
 * and the single read all go through FindPrice, which confirms the method first and then looks up
 * the pair. Each call uses its own context and saves at most once.
 */
namespace Telravex.Acs.Services
{
    using System.Linq;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Faults;
    using Telravex.Acs.Services.Messages.ShippingMethodPrices;

    /// <summary>The prices of shipping methods, one per currency.</summary>
    public class ShippingMethodPriceService : IShippingMethodPriceService
    {
        public AddShippingMethodPriceResponse Add(AddShippingMethodPriceRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<AddShippingMethodPriceRequest>(request, "AddShippingMethodPriceRequest");
            using (AcsContext db = new AcsContext())
            {
                // The checks run in the order method, currency, duplicate, so a request that fails
                // several of them reports the first.
                CheckMethodExists(db, request.ShippingMethodId);
                // The currency is matched by its Code, the same value that is stored on the price.
                if (!db.Currencies.Any(c => c.Code == request.CurrencyCode))
                {
                    throw FaultsAssembler.MakeShippingMethodPriceFaultException(ShippingMethodPriceFault.FaultDetail.CurrencyNotFound);
                }

                // The pair check keeps at most one price per method and currency. A second Add for
                // the same pair faults instead of overwriting, and
                // UpdateByShippingMethodAndCurrency is the way to change an existing price.
                if (db.ShippingMethodPrices.Any(p => p.ShippingMethodId == request.ShippingMethodId && p.CurrencyCode == request.CurrencyCode))
                {
                    throw FaultsAssembler.MakeShippingMethodPriceFaultException(ShippingMethodPriceFault.FaultDetail.DuplicateShippingMethodPrice);
                }

                ShippingMethodPrice price = new ShippingMethodPrice
                {
                    ShippingMethodId = request.ShippingMethodId,
                    CurrencyCode = request.CurrencyCode,
                    Price = request.Price
                };
                db.ShippingMethodPrices.Add(price);
                db.SaveChanges();
                return new AddShippingMethodPriceResponse { ShippingMethodPrice = price };
            }
        }

        public UpdateShippingMethodPriceByShippingMethodAndCurrencyResponse UpdateByShippingMethodAndCurrency(UpdateShippingMethodPriceByShippingMethodAndCurrencyRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<UpdateShippingMethodPriceByShippingMethodAndCurrencyRequest>(request, "UpdateShippingMethodPriceByShippingMethodAndCurrencyRequest");
            using (AcsContext db = new AcsContext())
            {
                // Only Price changes; the method and currency that identify the row stay as they
                // were.
                ShippingMethodPrice price = FindPrice(db, request.ShippingMethodId, request.CurrencyCode);
                price.Price = request.Price;
                db.SaveChanges();
                return new UpdateShippingMethodPriceByShippingMethodAndCurrencyResponse { ShippingMethodPrice = price };
            }
        }

        public RemoveShippingMethodPriceByShippingMethodAndCurrencyResponse Remove(RemoveShippingMethodPriceByShippingMethodAndCurrencyRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<RemoveShippingMethodPriceByShippingMethodAndCurrencyRequest>(request, "RemoveShippingMethodPriceByShippingMethodAndCurrencyRequest");
            using (AcsContext db = new AcsContext())
            {
                // The removal response carries no data. A missing method or price faults through
                // FindPrice instead.
                db.ShippingMethodPrices.Remove(FindPrice(db, request.ShippingMethodId, request.CurrencyCode));
                db.SaveChanges();
                return new RemoveShippingMethodPriceByShippingMethodAndCurrencyResponse();
            }
        }

        /// <summary>The method's prices, by currency code.</summary>
        public GetShippingMethodPricesByShippingMethodResponse ReadByShippingMethod(GetShippingMethodPricesByShippingMethodRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetShippingMethodPricesByShippingMethodRequest>(request, "GetShippingMethodPricesByShippingMethodRequest");
            using (AcsContext db = new AcsContext())
            {
                // The method is checked first, so an unknown id faults instead of returning an
                // empty list. A known method with no prices gives an empty list.
                CheckMethodExists(db, request.ShippingMethodId);
                return new GetShippingMethodPricesByShippingMethodResponse
                {
                    ShippingMethodPrices = db.ShippingMethodPrices.Where(p => p.ShippingMethodId == request.ShippingMethodId).OrderBy(p => p.CurrencyCode).ToList()
                };
            }
        }

        public GetShippingMethodPriceByCurrencyResponse ReadByShippingMethodAndCurrency(GetShippingMethodPriceByCurrencyRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetShippingMethodPriceByCurrencyRequest>(request, "GetShippingMethodPriceByCurrencyRequest");
            using (AcsContext db = new AcsContext())
            {
                return new GetShippingMethodPriceByCurrencyResponse { ShippingMethodPrice = FindPrice(db, request.ShippingMethodId, request.CurrencyCode) };
            }
        }

        private static void CheckMethodExists(AcsContext db, long shippingMethodId)
        {
            if (!db.ShippingMethods.Any(m => m.Id == shippingMethodId))
            {
                throw FaultsAssembler.MakeShippingMethodPriceFaultException(ShippingMethodPriceFault.FaultDetail.ShippingMethodNotFound);
            }
        }

        private static ShippingMethodPrice FindPrice(AcsContext db, long shippingMethodId, string currencyCode)
        {
            // Checking the method first means an unknown method reports ShippingMethodNotFound.
            // ShippingMethodPriceNotFound is then reserved for a known method that has no price in
            // that currency.
            CheckMethodExists(db, shippingMethodId);
            ShippingMethodPrice price = db.ShippingMethodPrices.FirstOrDefault(p => p.ShippingMethodId == shippingMethodId && p.CurrencyCode == currencyCode);
            if (price == null)
            {
                throw FaultsAssembler.MakeShippingMethodPriceFaultException(ShippingMethodPriceFault.FaultDetail.ShippingMethodPriceNotFound);
            }

            return price;
        }
    }
}
