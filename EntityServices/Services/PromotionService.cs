/*
 * Manages each shop's promotions, their per-currency prices and their targets, and works out what
 * promotions save on an order. Most public methods open their own AcsContext and save before
 * returning. Shared helpers keep the rules in one place: FindPromotion and FindByCode raise a
 * PromotionsFault when nothing matches, Fill serves both create and update, and SetPrice serves
 * both single and bulk price writes. SetTargets replaces one target type at a time in its own
 * context. Savings, Running and OpenTo decide which promotions apply to an order and how much each
 * one takes off.
 */
namespace Telravex.Acs.Services
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.EntityFrameworkCore;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Faults;
    using Telravex.Acs.Services.Messages.Promotions;

    /// <summary>
    /// The promotions of each shop, their prices per currency and what they apply to. A promotion applies to an
    /// order line when the line's variation, its product, the product's manufacturer or one of its departments is
    /// among its targets; it is open to every customer while it has no customer targets, else to those only.
    /// </summary>
    public class PromotionService : IPromotionService
    {
        /// <summary>The problem named when another promotion of the shop has the code.</summary>
        private static readonly string DuplicatePromotionCode = "A promotion of this code already exists in the shop.";

        public CreatePromotionResponse CreatePromotion(CreatePromotionRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<CreatePromotionRequest>(request, "CreatePromotionRequest");
            using (AcsContext db = new AcsContext())
            {
                // The shop check runs before Fill, so an unknown shop fails before the
                // duplicate-code query runs or anything is added.
                DiscountService.CheckShop(db, request.ShopId, "CreatePromotionRequest");
                // The new promotion gets its ShopId before Fill runs, because Fill's
                // duplicate-code check is scoped to that shop.
                Promotion promotion = Fill(db, new Promotion { ShopId = request.ShopId }, request, "CreatePromotionRequest");
                db.Promotions.Add(promotion);
                // Saving here gives the promotion its store-assigned Id, and the response returns
                // that Id.
                db.SaveChanges();
                return new CreatePromotionResponse { Promotion = promotion };
            }
        }

        /// <summary>Sets the price of the promotion in the currency, replacing the one it has.</summary>
        public CreatePromotionPriceResponse CreatePromotionPrice(CreatePromotionPriceRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<CreatePromotionPriceRequest>(request, "CreatePromotionPriceRequest");
            using (AcsContext db = new AcsContext())
            {
                // Runs only for its fault, so a price is never written for a promotion id that
                // does not exist.
                FindPromotion(db, request.PromotionId);
                PromotionPrice price = SetPrice(db, request.PromotionId, request.CurrencyCode, request.Amount);
                db.SaveChanges();
                return new CreatePromotionPriceResponse { PromotionPrice = price };
            }
        }

        /// <summary>Sets the values of the promotion of the id; its shop stays.</summary>
        public UpdatePromotionResponse UpdatePromotion(UpdatePromotionRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<UpdatePromotionRequest>(request, "UpdatePromotionRequest");
            using (AcsContext db = new AcsContext())
            {
                Promotion promotion = Fill(db, FindPromotion(db, request.Id), request, "UpdatePromotionRequest");
                db.SaveChanges();
                return new UpdatePromotionResponse { Promotion = promotion };
            }
        }

        public UpdatePromotionPriceResponse UpdatePromotionPrice(UpdatePromotionPriceRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<UpdatePromotionPriceRequest>(request, "UpdatePromotionPriceRequest");
            using (AcsContext db = new AcsContext())
            {
                // The price is looked up by its own id, and only its Amount changes afterwards;
                // its promotion and currency stay as they are.
                PromotionPrice price = db.PromotionPrices.Find(request.Id);
                if (price == null)
                {
                    // A missing price is reported with the PromotionNotFound detail, together with
                    // a message naming the price.
                    throw FaultsAssembler.DtoFaultExceptionPromotionsFault(PromotionsFault.FaultDetail.PromotionNotFound, "Promotion price not found");
                }

                price.Amount = request.Amount;
                db.SaveChanges();
                return new UpdatePromotionPriceResponse { PromotionPrice = price };
            }
        }

        public void UpdatePromotionPrices(UpdatePromotionPricesRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<UpdatePromotionPricesRequest>(request, "UpdatePromotionPricesRequest");
            using (AcsContext db = new AcsContext())
            {
                // The promotion is checked once up front, before any currency is looked up.
                FindPromotion(db, request.PromotionId);
                // Each dictionary key is a currency code and each value an amount, so each
                // currency is set at most once per call. The prices are added or changed in memory
                // and saved together on the following SaveChanges.
                foreach (KeyValuePair<string, decimal> amount in request.Amounts)
                {
                    SetPrice(db, request.PromotionId, amount.Key, amount.Value);
                }

                db.SaveChanges();
            }
        }

        public SetDepartmentsForPromotionResponse SetDepartmentsForPromotion(SetDepartmentsForPromotionRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<SetDepartmentsForPromotionRequest>(request, "SetDepartmentsForPromotionRequest");
            // A department target matches an order line whose product is linked to that department
            // through ProductDepartments, as checked in Savings.
            return new SetDepartmentsForPromotionResponse { DepartmentIds = SetTargets(request.PromotionId, PromotionTargetType.Department, request.DepartmentIds) };
        }

        /// <summary>Sets the customers the promotion is open to, by id; none opens it to every customer.</summary>
        public SetCustomersForPromotionResponse SetCustomersForPromotion(SetCustomersForPromotionRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<SetCustomersForPromotionRequest>(request, "SetCustomersForPromotionRequest");
            // OpenTo reads this list. Sending an empty list removes every customer target of the
            // promotion.
            return new SetCustomersForPromotionResponse { CustomerIds = SetTargets(request.PromotionId, PromotionTargetType.Customer, request.CustomerIds) };
        }

        public SetProductsForPromotionResponse SetProductsForPromotion(SetProductsForPromotionRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<SetProductsForPromotionRequest>(request, "SetProductsForPromotionRequest");
            // A product target covers every variation of the product, because Savings maps each
            // line's variation to its product.
            return new SetProductsForPromotionResponse { ProductIds = SetTargets(request.PromotionId, PromotionTargetType.Product, request.ProductIds) };
        }

        public SetManufacturersForPromotionResponse SetManufacturersForPromotion(SetManufacturersForPromotionRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<SetManufacturersForPromotionRequest>(request, "SetManufacturersForPromotionRequest");
            // A manufacturer target matches by the ManufacturerId of the line's product.
            return new SetManufacturersForPromotionResponse { ManufacturerIds = SetTargets(request.PromotionId, PromotionTargetType.Manufacturer, request.ManufacturerIds) };
        }

        public SetProductVariationsForPromotionResponse SetProductVariationsForPromotion(SetProductVariationsForPromotionRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<SetProductVariationsForPromotionRequest>(request, "SetProductVariationsForPromotionRequest");
            // A variation target matches only lines for that exact variation id.
            return new SetProductVariationsForPromotionResponse { ProductVariationIds = SetTargets(request.PromotionId, PromotionTargetType.ProductVariation, request.ProductVariationIds) };
        }

        /// <summary>The promotions of a shop with their prices, by start date.</summary>
        public ReadPromotionsResponse ReadPromotions(ReadPromotionsRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<ReadPromotionsRequest>(request, "ReadPromotionsRequest");
            using (AcsContext db = new AcsContext())
            {
                // Prices are included so that each promotion is returned with all of its currency
                // amounts. Promotions are ordered by StartDate, earliest first.
                List<Promotion> promotions = db.Promotions.Include(p => p.Prices).Where(p => p.ShopId == request.ShopId).OrderBy(p => p.StartDate).ToList();
                return new ReadPromotionsResponse { Promotions = promotions };
            }
        }

        public ReadPromotionResponse ReadPromotion(ReadPromotionRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<ReadPromotionRequest>(request, "ReadPromotionRequest");
            using (AcsContext db = new AcsContext())
            {
                return new ReadPromotionResponse { Promotion = FindPromotion(db, request.Id) };
            }
        }

        /// <summary>What the shop's running promotions without a code save on the order's lines in its currency.</summary>
        public GetPromotionSavingsForOrderResponse GetPromotionSavingsForOrder(GetPromotionSavingsForOrderRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetPromotionSavingsForOrderRequest>(request, "GetPromotionSavingsForOrderRequest");
            using (AcsContext db = new AcsContext())
            {
                // Only promotions whose code is null or empty qualify here. Coded promotions are
                // reached only through the promo-code variant below.
                return Savings(db, db.Promotions.Where(p => p.ShopId == request.ShopId && (p.Code == null || p.Code == string.Empty)), request);
            }
        }

        /// <summary>What the shop's promotion of the code saves on the order's lines, while it runs; refuses a currency it has no price in.</summary>
        public GetPromotionSavingsForOrderResponse GetPromotionSavingsForOrderWithPromoCode(GetPromotionSavingsForOrderRequestWithPromoCode request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetPromotionSavingsForOrderRequestWithPromoCode>(request, "GetPromotionSavingsForOrderRequestWithPromoCode");
            using (AcsContext db = new AcsContext())
            {
                // An unknown code throws PromotionCodeNotFound even when the shop has other
                // promotions.
                Promotion promotion = FindByCode(db, request.ShopId, request.PromoCode);
                // Throws CurrencyNotValidForPromotion when the promotion has no price in the
                // requested currency. A promotion that is not running passes this check and then
                // yields an empty response from Savings.
                ValidateCurrencyCodeByPromoId(request.CurrencyCode, promotion.Id);
                // Narrows Savings to this single promotion, which still has to be running and open
                // to the customer.
                return Savings(db, db.Promotions.Where(p => p.Id == promotion.Id), request);
            }
        }

        /// <summary>The code of the shop's promotion of the id while it runs and is open to the customer; else empty.</summary>
        private string ReadExitPromotion(int shopid, string promotionid, long customerid)
        {
            long id;
            // A promotion id that is not a whole number yields an empty string instead of an
            // error.
            if (!long.TryParse(promotionid, out id))
            {
                return string.Empty;
            }

            using (AcsContext db = new AcsContext())
            {
                // Running both checks the Active flag and dates and turns the query into a list,
                // so FirstOrDefault works on memory.
                Promotion promotion = Running(db.Promotions.Where(p => p.Id == id && p.ShopId == shopid)).FirstOrDefault();
                // A promotion with a null code also yields an empty string, so callers never
                // receive null.
                return promotion != null && OpenTo(db, id, customerid) ? promotion.Code ?? string.Empty : string.Empty;
            }
        }

        public ReadPromotionByCodeResponse ReadPromotionByCode(ReadPromotionByCodeRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<ReadPromotionByCodeRequest>(request, "ReadPromotionByCodeRequest");
            using (AcsContext db = new AcsContext())
            {
                return new ReadPromotionByCodeResponse { Promotion = FindByCode(db, request.ShopId, request.Code) };
            }
        }

        /// <summary>As ReadExitPromotion.</summary>
        private static string ReadPromotionEx(int shopid, string promotionid, int customerid)
        {
            // ReadExitPromotion reads no instance state, so a new instance gives the same result.
            // The int customer id widens to long.
            return new PromotionService().ReadExitPromotion(shopid, promotionid, customerid);
        }

        /// <summary>Throws the PromotionsFault where the promotion has no price in the currency of the code.</summary>
        private void ValidateCurrencyCodeByPromoId(string currencyCode, long promotionId)
        {
            using (AcsContext db = new AcsContext())
            {
                // Joining prices to currencies lists only the currencies this promotion has a
                // price in. This method opens its own context, separate from the caller's.
                List<Currency> currencies = (from p in db.PromotionPrices
                                             join c in db.Currencies on p.CurrencyId equals c.Id
                                             where p.PromotionId == promotionId
                                             select c).ToList();
                // The comparison runs in memory after ToList and uses C# string equality, so it is
                // ordinal and case-sensitive.
                if (!ContainsObjectWithCode(currencies, currencyCode))
                {
                    throw FaultsAssembler.DtoFaultExceptionPromotionsFault(PromotionsFault.FaultDetail.CurrencyNotValidForPromotion);
                }
            }
        }

        private bool ContainsObjectWithCode(IEnumerable<Currency> currencies, string code)
        {
            return currencies.Any(c => c.Code == code);
        }

        private static Promotion FindPromotion(AcsContext db, long id)
        {
            // Prices are eagerly loaded, so a promotion returned to a caller carries its prices.
            Promotion promotion = db.Promotions.Include(p => p.Prices).FirstOrDefault(p => p.Id == id);
            if (promotion == null)
            {
                throw FaultsAssembler.DtoFaultExceptionPromotionsFault(PromotionsFault.FaultDetail.PromotionNotFound);
            }

            return promotion;
        }

        private static Promotion FindByCode(AcsContext db, long shopId, string code)
        {
            // Lookup by code is scoped to the shop, so two shops may use the same code.
            Promotion promotion = db.Promotions.Include(p => p.Prices).FirstOrDefault(p => p.ShopId == shopId && p.Code == code);
            if (promotion == null)
            {
                throw FaultsAssembler.DtoFaultExceptionPromotionsFault(PromotionsFault.FaultDetail.PromotionCodeNotFound);
            }

            return promotion;
        }

        private static Promotion Fill(AcsContext db, Promotion promotion, CreatePromotionRequest request, string requestName)
        {
            // A null or empty code skips the check, so any number of promotions may have no code.
            // Excluding the promotion's own Id lets an update keep its current code.
            if (!string.IsNullOrEmpty(request.Code) && db.Promotions.Any(p => p.ShopId == promotion.ShopId && p.Code == request.Code && p.Id != promotion.Id))
            {
                throw FaultsAssembler.MakeValidationFaultException(requestName, DuplicatePromotionCode);
            }

            // Every field is overwritten from the request, so an update must send all values, not
            // only the changed ones.
            promotion.Name = request.Name;
            promotion.Code = request.Code;
            promotion.StartDate = request.StartDate;
            promotion.EndDate = request.EndDate;
            promotion.Active = request.Active;
            promotion.IsPercentage = request.IsPercentage;
            return promotion;
        }

        private static PromotionPrice SetPrice(AcsContext db, long promotionId, string currencyCode, decimal amount)
        {
            // An unknown currency code is reported as CurrencyNotValidForPromotion, the same fault
            // used when a promotion lacks that currency.
            Currency currency = db.Currencies.FirstOrDefault(c => c.Code == currencyCode);
            if (currency == null)
            {
                throw FaultsAssembler.DtoFaultExceptionPromotionsFault(PromotionsFault.FaultDetail.CurrencyNotValidForPromotion);
            }

            // The promotion has at most one price per currency: an existing row is changed, and a
            // new one is added only when none matches.
            PromotionPrice price = db.PromotionPrices.FirstOrDefault(p => p.PromotionId == promotionId && p.CurrencyId == currency.Id);
            if (price == null)
            {
                price = new PromotionPrice { PromotionId = promotionId, CurrencyId = currency.Id };
                // Nothing is saved here; the caller's SaveChanges writes the new row.
                db.PromotionPrices.Add(price);
            }

            price.Amount = amount;
            return price;
        }

        /// <summary>Replaces the promotion's targets of the type with the ids; answers the ids kept.</summary>
        private static List<long> SetTargets(long promotionId, PromotionTargetType type, List<long> ids)
        {
            using (AcsContext db = new AcsContext())
            {
                // The promotion check comes before the removal, so an unknown id leaves all
                // targets untouched.
                FindPromotion(db, promotionId);
                // Only targets of the given type are removed, so setting products leaves
                // departments, customers and the other types as they are.
                db.PromotionTargets.RemoveRange(db.PromotionTargets.Where(t => t.PromotionId == promotionId && t.TargetType == type));
                // Duplicates are dropped before insert, so for example [5, 5, 7] stores and
                // returns [5, 7]. An empty list simply clears this type.
                List<long> kept = ids.Distinct().ToList();
                db.PromotionTargets.AddRange(kept.Select(id => new PromotionTarget { PromotionId = promotionId, TargetType = type, TargetId = id }));
                db.SaveChanges();
                return kept;
            }
        }

        /// <summary>The promotions that are active and whose date range holds now.</summary>
        private static List<Promotion> Running(IQueryable<Promotion> promotions)
        {
            // Both date bounds are inclusive, so a promotion runs on its start and end instants.
            // The comparison uses the server's local time.
            DateTime now = DateTime.Now;
            return promotions.Where(p => p.Active && p.StartDate <= now && now <= p.EndDate).ToList();
        }

        private static bool OpenTo(AcsContext db, long promotionId, long customerId)
        {
            List<long> customers = db.PromotionTargets.Where(t => t.PromotionId == promotionId && t.TargetType == PromotionTargetType.Customer).Select(t => t.TargetId).ToList();
            // No customer targets means open to everyone. With targets {3, 8}, customer 8 gets
            // true and customer 4 gets false.
            return customers.Count == 0 || customers.Contains(customerId);
        }

        /// <summary>
        /// What each running promotion open to the customer and priced in the order's currency saves on the lines it
        /// applies to: the percentage of the line's total, rounded to cents, or the amount off each unit (at most its price).
        /// </summary>
        private static GetPromotionSavingsForOrderResponse Savings(AcsContext db, IQueryable<Promotion> promotions, GetPromotionSavingsForOrderRequest request)
        {
            // The variation, product and department lookups are loaded once, so the loops below
            // issue no per-line queries for them.
            List<long> variationIds = request.Lines.Select(l => l.ProductVariationId).ToList();
            // Variation ids not found in the store get no entry, and lines with such ids are
            // skipped below.
            Dictionary<long, long> productOfVariation = db.ProductVariations.Where(v => variationIds.Contains(v.Id)).ToDictionary(v => v.Id, v => v.ProductId);
            // The list can repeat a product when two lines are variations of it; Contains in the
            // queries tolerates that.
            List<long> productIds = productOfVariation.Values.ToList();
            Dictionary<long, Product> products = db.Products.Where(p => productIds.Contains(p.Id)).ToDictionary(p => p.Id);
            List<ProductDepartment> departments = db.ProductDepartments.Where(d => productIds.Contains(d.ProductId)).ToList();
            GetPromotionSavingsForOrderResponse response = new GetPromotionSavingsForOrderResponse { AppliedPromotions = new List<AppliedPromotion>() };
            foreach (Promotion promotion in Running(promotions))
            {
                // The price is matched by currency code, so a promotion with no price in the
                // order's currency is skipped rather than faulted.
                PromotionPrice price = (from p in db.PromotionPrices
                                        join c in db.Currencies on p.CurrencyId equals c.Id
                                        where p.PromotionId == promotion.Id && c.Code == request.CurrencyCode
                                        select p).FirstOrDefault();
                if (price == null || !OpenTo(db, promotion.Id, request.CustomerId))
                {
                    continue;
                }

                // All of the promotion's targets, of every type, are loaded once and then tested
                // against each line.
                List<PromotionTarget> targets = db.PromotionTargets.Where(t => t.PromotionId == promotion.Id).ToList();
                AppliedPromotion applied = null;
                foreach (PromotionOrderLine line in request.Lines.Where(l => productOfVariation.ContainsKey(l.ProductVariationId)))
                {
                    Product product = products[productOfVariation[line.ProductVariationId]];
                    // Any single match applies the promotion to the line. A line that matches
                    // several targets of the same promotion is still counted only once.
                    if (targets.Any(t => (t.TargetType == PromotionTargetType.ProductVariation && t.TargetId == line.ProductVariationId)
                        || (t.TargetType == PromotionTargetType.Product && t.TargetId == product.Id)
                        || (t.TargetType == PromotionTargetType.Manufacturer && t.TargetId == product.ManufacturerId)
                        || (t.TargetType == PromotionTargetType.Department && departments.Any(d => d.ProductId == product.Id && d.DepartmentId == t.TargetId))))
                    {
                        // The AppliedPromotion is created on the first matching line only, so a
                        // promotion that matches nothing never appears in the response.
                        applied = applied ?? new AppliedPromotion { PromotionId = promotion.Id, Code = promotion.Code };
                        // Percentage example: unit price 19.99, quantity 3 and amount 15 give
                        // 59.97 × 15 / 100 = 8.9955, which rounds to 9.00. Fixed example: amount
                        // 5, unit price 3.50 and quantity 2 give min(5, 3.50) × 2 = 7.00.
                        applied.Saving += promotion.IsPercentage
                            ? Math.Round(line.UnitPrice * line.Quantity * price.Amount / 100m, 2, MidpointRounding.AwayFromZero)
                            : Math.Min(price.Amount, line.UnitPrice) * line.Quantity;
                    }
                }

                if (applied != null)
                {
                    response.AppliedPromotions.Add(applied);
                    // Each promotion's saving is added on its own, so a line covered by two
                    // promotions counts toward both in TotalSaving.
                    response.TotalSaving += applied.Saving;
                }
            }

            return response;
        }
    }
}
