/*
 * Keeps one price per product variation and currency, and derives from it the prices at the
 * quantity breaks of the variation's shop. A price is found either by its own id or by variation
 * and currency code. The second path checks the variation, then the currency, then the price, and
 * raises a distinct product-prices fault at each step. AddProductPrice looks the currency up by id
 * instead and refuses a second price for the same pair. GetTieredProductPrices applies each tier
 * that PriceTierService keeps through TierPrice.
 */
namespace Telravex.Acs.Services
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Faults;
    using Telravex.Acs.Services.Messages.ProductPrices;

    /// <summary>The prices of variations, one per currency, and their prices at the shop's price tiers.</summary>
    public class ProductPriceService : IProductPriceService
    {
        public AddProductPriceResponse AddProductPrice(AddProductPriceRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<AddProductPriceRequest>(request, "AddProductPriceRequest");
            using (AcsContext db = new AcsContext())
            {
                // The checks run in a fixed order (variation, currency, duplicate), so a request
                // that fails several of them reports the first one.
                CheckVariationExists(db, request.ProductVariationId);
                if (!db.Currencies.Any(c => c.Id == request.CurrencyId))
                {
                    throw FaultsAssembler.MakeProductPricesFaultException(ProductPricesFault.FaultDetail.CurrencyNotFound);
                }

                // Enforces one price per variation and currency, matching the pair that the
                // by-currency lookups rely on.
                if (db.ProductPrices.Any(p => p.ProductVariationId == request.ProductVariationId && p.CurrencyId == request.CurrencyId))
                {
                    throw FaultsAssembler.MakeProductPricesFaultException(ProductPricesFault.FaultDetail.DuplicateProductPrice);
                }

                ProductPrice price = new ProductPrice
                {
                    ProductVariationId = request.ProductVariationId,
                    CurrencyId = request.CurrencyId,
                    Price = request.Price
                };
                db.ProductPrices.Add(price);
                db.SaveChanges();
                return new AddProductPriceResponse { ProductPrice = price };
            }
        }

        public UpdateProductPriceResponse UpdateProductPrice(UpdateProductPriceRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<UpdateProductPriceRequest>(request, "UpdateProductPriceRequest");
            using (AcsContext db = new AcsContext())
            {
                ProductPrice price = FindPrice(db, request.Id);
                // Only Price changes; the variation and currency of a price stay as they were when
                // it was added.
                price.Price = request.Price;
                db.SaveChanges();
                return new UpdateProductPriceResponse { ProductPrice = price };
            }
        }

        public UpdateProductPriceByCurrencyResponse UpdateByCurrency(UpdateProductPriceByCurrencyRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<UpdateProductPriceByCurrencyRequest>(request, "UpdateProductPriceByCurrencyRequest");
            using (AcsContext db = new AcsContext())
            {
                // Same update as by id, but the price is found through the variation and currency
                // code, each missing step with its own fault.
                ProductPrice price = FindPrice(db, request.ProductVariationId, request.CurrencyCode);
                price.Price = request.Price;
                db.SaveChanges();
                return new UpdateProductPriceByCurrencyResponse { ProductPrice = price };
            }
        }

        public ReadProductPriceResponse ReadProductPrice(ReadProductPriceRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<ReadProductPriceRequest>(request, "ReadProductPriceRequest");
            using (AcsContext db = new AcsContext())
            {
                return new ReadProductPriceResponse { ProductPrice = FindPrice(db, request.Id) };
            }
        }

        /// <summary>
        /// The price of the variation in the currency at each price tier of its shop: the price less the tier's
        /// percentage, rounded to cents.
        /// </summary>
        public GetTieredProductPricesResponse GetTieredProductPrices(GetTieredProductPricesRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetTieredProductPricesRequest>(request, "GetTieredProductPricesRequest");
            using (AcsContext db = new AcsContext())
            {
                // Found first, so a missing variation, currency or price fails before any tier is
                // read.
                ProductPrice price = FindPrice(db, request.ProductVariationId, request.CurrencyCode);
                // Walks from the variation to its product's ShopId. FirstOrDefault yields 0 when
                // the join has no match, and then only tiers with ShopId 0 are read.
                long shopId = (from v in db.ProductVariations
                               join p in db.Products on v.ProductId equals p.Id
                               where v.Id == request.ProductVariationId
                               select p.ShopId).FirstOrDefault();
                // ToList loads the tiers before the Select, so TierPrice runs in memory outside
                // the database query; the result keeps the rising minimum-quantity order.
                List<TieredProductPrice> tiered = db.PriceTiers
                    .Where(t => t.ShopId == shopId)
                    .OrderBy(t => t.MinimumQuantity)
                    .ToList()
                    .Select(t => new TieredProductPrice
                    {
                        PriceTierId = t.Id,
                        MinimumQuantity = t.MinimumQuantity,
                        PercentOff = t.PercentOff,
                        Price = TierPrice(price.Price, t.PercentOff)
                    })
                    .ToList();
                return new GetTieredProductPricesResponse { TieredPrices = tiered };
            }
        }

        public ReadProductPriceByCurrencyResponse ReadByCurrency(ReadProductPriceByCurrencyRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<ReadProductPriceByCurrencyRequest>(request, "ReadProductPriceByCurrencyRequest");
            using (AcsContext db = new AcsContext())
            {
                return new ReadProductPriceByCurrencyResponse { ProductPrice = FindPrice(db, request.ProductVariationId, request.CurrencyCode) };
            }
        }

        /// <summary>The price less the tier's percentage, rounded to cents.</summary>
        internal static decimal TierPrice(decimal price, decimal percentOff)
        {
            // For example, 19.99 at 15 percent off gives 19.99 × 85 / 100 = 16.9915, which rounds
            // to 16.99. AwayFromZero matters at half a cent: 10.05 at 50 percent gives 5.025,
            // which rounds to 5.03 where banker's rounding would give 5.02. A percentage of 0
            // returns the price rounded to two places.
            return Math.Round(price * (100m - percentOff) / 100m, 2, MidpointRounding.AwayFromZero);
        }

        private static void CheckVariationExists(AcsContext db, long productVariationId)
        {
            if (!db.ProductVariations.Any(v => v.Id == productVariationId))
            {
                throw FaultsAssembler.MakeProductPricesFaultException(ProductPricesFault.FaultDetail.ProductVariationNotFound);
            }
        }

        /// <summary>
        /// Looks up by id only and checks neither the variation nor the currency, unlike the
        /// by-currency overload.
        /// </summary>
        private static ProductPrice FindPrice(AcsContext db, long id)
        {
            ProductPrice price = db.ProductPrices.Find(id);
            if (price == null)
            {
                throw FaultsAssembler.MakeProductPricesFaultException(ProductPricesFault.FaultDetail.ProductPriceNotFound);
            }

            return price;
        }

        private static ProductPrice FindPrice(AcsContext db, long productVariationId, string currencyCode)
        {
            CheckVariationExists(db, productVariationId);
            // The currency is matched by its code here, whereas AddProductPrice takes a currency
            // id.
            Currency currency = db.Currencies.FirstOrDefault(c => c.Code == currencyCode);
            if (currency == null)
            {
                throw FaultsAssembler.MakeProductPricesFaultException(ProductPricesFault.FaultDetail.CurrencyNotFound);
            }

            // Matches on the id of the currency resolved just above, since prices store CurrencyId
            // rather than the code.
            ProductPrice price = db.ProductPrices.FirstOrDefault(p => p.ProductVariationId == productVariationId && p.CurrencyId == currency.Id);
            if (price == null)
            {
                throw FaultsAssembler.MakeProductPricesFaultException(ProductPricesFault.FaultDetail.ProductPriceNotFound);
            }

            return price;
        }
    }
}
