/*
 * Carts are created per shop with an optional customer and a currency, filled line by line through
 * AddLine, and read back either as stored LineItem rows or priced by PriceCart. Each public method
 * validates its request and opens its own AcsContext; the static helpers take that context, so
 * lookups and saves share one unit of work. All priced reads here go through PriceCart, which
 * joins lines to variations and products, applies the shop's price tiers line by line, sums a
 * subtotal and, given a promotion code, subtracts the savings PromotionService reports. Missing
 * carts, lines, variations and prices end in fault exceptions rather than null results.
 */
namespace Telravex.Acs.Services
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Faults;
    using Telravex.Acs.Services.Messages.Affiliates;
    using Telravex.Acs.Services.Messages.ProductPrices;
    using Telravex.Acs.Services.Messages.Promotions;
    using Telravex.Acs.Services.Messages.ShoppingCarts;

    /// <summary>
    /// The shopping carts of each shop and their lines, read priced in a currency at the shop's price tiers, with
    /// the product names of a locale and the savings of a promotion code.
    /// </summary>
    public class ShoppingCartService : IShoppingCartService
    {
        public CreateShoppingCartResponse CreateShoppingCart(CreateShoppingCartRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<CreateShoppingCartRequest>(request, "CreateShoppingCartRequest");
            using (AcsContext db = new AcsContext())
            {
                // The shop is checked first, and the customer only when one is given, so a cart
                // may start without a customer and get one later through
                // SetCustomerOnShoppingCart. FindCustomer's result is unused; the call serves as
                // the check.
                DiscountService.CheckShop(db, request.ShopId, "CreateShoppingCartRequest");
                if (request.CustomerId.HasValue)
                {
                    CustomerService.FindCustomer(db, request.CustomerId.Value);
                }

                // CurrencyCode is stored as given; in this class it is checked only when the cart
                // is priced, through FindCurrencyId. CreatedDate is local server time.
                ShoppingCart cart = new ShoppingCart { ShopId = request.ShopId, CustomerId = request.CustomerId, CurrencyCode = request.CurrencyCode, CreatedDate = DateTime.Now };
                db.ShoppingCarts.Add(cart);
                db.SaveChanges();
                return new CreateShoppingCartResponse { ShoppingCart = cart };
            }
        }

        public SetCustomerOnShoppingCartResponse SetCustomerOnShoppingCart(SetCustomerOnShoppingCartRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<SetCustomerOnShoppingCartRequest>(request, "SetCustomerOnShoppingCartRequest");
            using (AcsContext db = new AcsContext())
            {
                // The cart is looked up before the customer, so a request with both ids wrong
                // reports the missing cart. Any earlier customer on the cart is replaced.
                ShoppingCart cart = FindCart(db, request.ShoppingCartId);
                cart.CustomerId = CustomerService.FindCustomer(db, request.CustomerId).Id;
                db.SaveChanges();
                return new SetCustomerOnShoppingCartResponse { ShoppingCart = cart };
            }
        }

        /// <summary>The customer's latest cart in the shop.</summary>
        public GetShoppingCartFromCustomerResponse GetShoppingCartFromCustomer(GetShoppingCartFromCustomerRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetShoppingCartFromCustomerRequest>(request, "GetShoppingCartFromCustomerRequest");
            using (AcsContext db = new AcsContext())
            {
                return new GetShoppingCartFromCustomerResponse { ShoppingCart = FindCustomerCart(db, request.ShopId, request.CustomerId) };
            }
        }

        /// <summary>The id of the customer's latest cart in the shop.</summary>
        public GetShoppingCartIdFromCustomerResponse GetShoppingCartIdFromCustomer(GetShoppingCartIdFromCustomerRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetShoppingCartIdFromCustomerRequest>(request, "GetShoppingCartIdFromCustomerRequest");
            using (AcsContext db = new AcsContext())
            {
                // Same lookup as GetShoppingCartFromCustomer, so the same fault when the customer
                // has no cart in the shop.
                return new GetShoppingCartIdFromCustomerResponse { ShoppingCartId = FindCustomerCart(db, request.ShopId, request.CustomerId).Id };
            }
        }

        /// <summary>The cart of the shop priced in the currency, with names in the locale; active products only.</summary>
        public GetShoppingCartFromIdResponse GetShoppingCartFromId(GetShoppingCartFromIdRequest request, long ShopId)
        {
            ValidationErrorsExtensions.ValidateRequest<GetShoppingCartFromIdRequest>(request, "GetShoppingCartFromIdRequest");
            // The shop id comes beside the request, not inside it; PriceCart answers a cart of
            // another shop as not found.
            return GetShoppingCart(request.ShoppingCartId, ShopId, request.CurrencyCode, request.LocaleCode);
        }

        /// <summary>As GetShoppingCartFromId, less what the promotion of the code saves for the customer.</summary>
        public GetShoppingCartFromIdResponse GetShoppingCartFromIdWithPromocode(GetShoppingCartFromIdRequest request, long ShopId, AppliedPromotion Promotion, long customerId)
        {
            ValidationErrorsExtensions.ValidateRequest<GetShoppingCartFromIdRequest>(request, "GetShoppingCartFromIdRequest");
            using (AcsContext db = new AcsContext())
            {
                // Without a promotion no code is passed and Total equals SubTotal. customerId
                // always has a value on this path, so the savings are worked out for that customer
                // rather than for the one stored on the cart.
                return PriceCart(db, request.ShoppingCartId, ShopId, request.CurrencyCode, request.LocaleCode, Promotion == null ? null : Promotion.Code, customerId);
            }
        }

        public List<Dto.ShoppingCarts.LineItem> GetShoppingCartLineItems(GetShoppingCartFromIdRequest request, long ShopId)
        {
            // Runs the full validation and pricing, so it faults just as GetShoppingCartFromId
            // does, for instance on a missing price, and keeps only the priced lines.
            return GetShoppingCartFromId(request, ShopId).LineItems;
        }

        /// <summary>As GetShoppingCartFromId, inactive products included, for an order that an administrator places.</summary>
        public GetShoppingCartFromIdResponse GetShoppingCartForAdminCheckout(GetShoppingCartFromIdRequest request, long shopId)
        {
            ValidationErrorsExtensions.ValidateRequest<GetShoppingCartFromIdRequest>(request, "GetShoppingCartFromIdRequest");
            using (AcsContext db = new AcsContext())
            {
                // withInactive keeps lines whose product or variation is inactive; no promotion
                // code is passed, so Total equals SubTotal.
                return PriceCart(db, request.ShoppingCartId, shopId, request.CurrencyCode, request.LocaleCode, withInactive: true);
            }
        }

        public GetLineItemsResponse GetLineItems(GetLineItemsRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetLineItemsRequest>(request, "GetLineItemsRequest");
            using (AcsContext db = new AcsContext())
            {
                // FindCart only checks that the cart exists; the answer is the stored LineItem
                // rows, unpriced, inactive products included, ordered by id.
                return new GetLineItemsResponse { LineItems = Lines(db, FindCart(db, request.ShoppingCartId).Id) };
            }
        }

        /// <summary>How many lines the cart has.</summary>
        public GetLineItemCountResponse GetLineItemCount(GetLineItemCountRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetLineItemCountRequest>(request, "GetLineItemCountRequest");
            using (AcsContext db = new AcsContext())
            {
                long id = FindCart(db, request.ShoppingCartId).Id;
                // Counts every stored line, inactive products included, so it can exceed the
                // number of lines GetShoppingCartFromId prices.
                return new GetLineItemCountResponse { Count = db.LineItems.Count(l => l.ShoppingCartId == id) };
            }
        }

        public AssociateLineItemsResponse AssociateLineItems(AssociateLineItemsRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<AssociateLineItemsRequest>(request, "AssociateLineItemsRequest");
            // All lines are validated before the context opens, so one invalid line stops the call
            // before any line is stored.
            foreach (CartLine line in request.Lines)
            {
                ValidationErrorsExtensions.ValidateRequest<CartLine>(line, "AssociateLineItemsRequest");
            }

            using (AcsContext db = new AcsContext())
            {
                ShoppingCart cart = FindCart(db, request.ShoppingCartId);
                foreach (CartLine line in request.Lines)
                {
                    // AddLine saves each line on its own, so a fault on a later line, such as an
                    // unknown variation, leaves the earlier lines in the cart.
                    AddLine(db, cart.Id, line);
                }

                // The answer lists every line of the cart, not only those of this request.
                return new AssociateLineItemsResponse { LineItems = Lines(db, cart.Id) };
            }
        }

        /// <summary>
        /// Makes the cart line recur by the profile: an inactive recurring item of the cart's customer (0 while none),
        /// pointing at the line, that the order of the cart is to start.
        /// </summary>
        public CreateRecurringItemResponse CreateRecurringItem(CreateRecurringItemRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<CreateRecurringItemRequest>(request, "CreateRecurringItemRequest");
            using (AcsContext db = new AcsContext())
            {
                LineItem line = db.LineItems.Find(request.LineItemId);
                // A line that belongs to no cart is reported like a missing line, since the
                // customer is taken from the cart.
                if (line == null || line.ShoppingCartId == null)
                {
                    throw FaultsAssembler.MakeShoppingCartsFaultException(ShoppingCartsFault.FaultDetail.LineItemNotFound);
                }

                // One recurring item per line: calling again updates the existing item instead of
                // adding a second one.
                RecurringItem item = db.RecurringItems.FirstOrDefault(r => r.LineItemId == line.Id);
                if (item == null)
                {
                    item = new RecurringItem { LineItemId = line.Id };
                    db.RecurringItems.Add(item);
                }

                // Variation and quantity are copied as they are now; later changes to the line
                // reach the recurring item only if this is called again.
                item.CustomerId = FindCart(db, line.ShoppingCartId.Value).CustomerId ?? 0;
                item.ProductVariationId = line.ProductVariationId;
                item.Quantity = line.Quantity;
                item.RecurringProfileId = request.RecurringProfileId;
                db.SaveChanges();
                return new CreateRecurringItemResponse { RecurringItem = item };
            }
        }

        /// <summary>Ties the cart to the affiliate that sent its customer.</summary>
        public AssociateAffiliatesResponse AssociateAffiliates(AssociateAffiliatesRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<AssociateAffiliatesRequest>(request, "AssociateAffiliatesRequest");
            using (AcsContext db = new AcsContext())
            {
                ShoppingCart cart = FindCart(db, request.ShoppingCartId);
                // The cart is checked first, so a missing cart is reported before a missing
                // affiliate; a cart's earlier affiliate is overwritten.
                if (!db.Affiliates.Any(a => a.Id == request.AffiliateId))
                {
                    throw FaultsAssembler.MakeAffiliatesFaultException(AffiliateFault.Detail.AffiliateNotFound);
                }

                cart.AffiliateId = request.AffiliateId;
                db.SaveChanges();
                return new AssociateAffiliatesResponse { ShoppingCart = cart };
            }
        }

        private GetShoppingCartFromIdResponse GetShoppingCart(long shoppingCartId, long ShopId, string currencyCode, string locale)
        {
            // Opens its own context, so callers need none, unlike PriceCart.
            using (AcsContext db = new AcsContext())
            {
                return PriceCart(db, shoppingCartId, ShopId, currencyCode, locale);
            }
        }

        /// <summary>
        /// The shop's cart priced in the currency: each line with its product's name in the locale and the unit price
        /// of its variation at the price tier of its quantity, the subtotal, and the total less what the promotion of
        /// the code (if given) saves for the customer (the cart's if none is given). Lines of inactive products or
        /// variations are left out unless withInactive.
        /// </summary>
        internal static GetShoppingCartFromIdResponse PriceCart(AcsContext db, long shoppingCartId, long shopId, string currencyCode, string localeCode, string promoCode = null, long? customerId = null, bool withInactive = false)
        {
            ShoppingCart cart = FindCart(db, shoppingCartId);
            // A cart of another shop gets the same fault as a missing cart, so callers cannot tell
            // the two apart.
            if (cart.ShopId != shopId)
            {
                throw FaultsAssembler.MakeShoppingCartsFaultException(ShoppingCartsFault.FaultDetail.ShoppingCartNotFound);
            }

            // Looked up after the shop check, so a wrong shop is reported before an unknown
            // currency.
            long currencyId = DiscountService.FindCurrencyId(db, currencyCode, "GetShoppingCartFromIdRequest");
            // An unknown locale code gives 0 rather than a fault; a line with no translation for
            // the locale id gets a null Name.
            long localeId = db.Locales.Where(l => l.Code == localeCode).Select(l => l.Id).FirstOrDefault();
            // Highest minimum first, so the first tier whose minimum a quantity reaches is the
            // largest one it qualifies for.
            List<PriceTier> tiers = db.PriceTiers.Where(t => t.ShopId == shopId).OrderByDescending(t => t.MinimumQuantity).ToList();
            // Inner joins drop lines whose variation or product row is missing; each name is a
            // subquery taking the first translation found.
            List<Dto.ShoppingCarts.LineItem> lines = (from l in db.LineItems
                                                      join v in db.ProductVariations on l.ProductVariationId equals v.Id
                                                      join p in db.Products on v.ProductId equals p.Id
                                                      where l.ShoppingCartId == cart.Id && (withInactive || (p.Active && v.Active))
                                                      orderby l.Id
                                                      select new Dto.ShoppingCarts.LineItem
                                                      {
                                                          Id = l.Id,
                                                          ProductVariationId = l.ProductVariationId,
                                                          Name = db.ProductTranslations.Where(t => t.ProductId == p.Id && t.LocaleId == localeId).Select(t => t.Name).FirstOrDefault(),
                                                          Quantity = l.Quantity
                                                      }).ToList();
            List<long> variationIds = lines.Select(l => l.ProductVariationId).ToList();
            // Keyed by variation, so one price per variation and currency is needed; ToDictionary
            // throws on a repeated key. A variation on several lines is fetched once.
            Dictionary<long, decimal> prices = db.ProductPrices.Where(p => p.CurrencyId == currencyId && variationIds.Contains(p.ProductVariationId)).ToDictionary(p => p.ProductVariationId, p => p.Price);
            foreach (Dto.ShoppingCarts.LineItem line in lines)
            {
                // A single unpriced line faults the whole cart; no partial result is returned.
                if (!prices.ContainsKey(line.ProductVariationId))
                {
                    throw FaultsAssembler.MakeProductPricesFaultException(ProductPricesFault.FaultDetail.ProductPriceNotFound);
                }

                // Example: tiers with minimums 10 and 5 and a quantity of 7 skip 10 and take 5; a
                // quantity of 3 meets no tier and keeps the base price.
                PriceTier tier = tiers.FirstOrDefault(t => t.MinimumQuantity <= line.Quantity);
                line.Price = tier == null ? prices[line.ProductVariationId] : ProductPriceService.TierPrice(prices[line.ProductVariationId], tier.PercentOff);
                // LineTotal uses the tiered unit price; SubTotal sums these and is 0 for a cart
                // with no priced lines.
                line.LineTotal = line.Price * line.Quantity;
            }

            GetShoppingCartFromIdResponse response = new GetShoppingCartFromIdResponse { ShoppingCart = cart, LineItems = lines, SubTotal = lines.Sum(l => l.LineTotal) };
            // Total starts as SubTotal and changes only when a promotion code is given.
            response.Total = response.SubTotal;
            if (!string.IsNullOrEmpty(promoCode))
            {
                // The promotion sees the tiered unit prices, not the base ones. The customer is
                // the caller's, else the cart's, else 0.
                GetPromotionSavingsForOrderResponse savings = new PromotionService().GetPromotionSavingsForOrderWithPromoCode(new GetPromotionSavingsForOrderRequestWithPromoCode
                {
                    ShopId = shopId,
                    CustomerId = customerId ?? cart.CustomerId ?? 0,
                    CurrencyCode = currencyCode,
                    PromoCode = promoCode,
                    Lines = lines.Select(l => new PromotionOrderLine { ProductVariationId = l.ProductVariationId, Quantity = l.Quantity, UnitPrice = l.Price }).ToList()
                });
                // Only the first applied promotion is reported, null when none applied, while
                // TotalSaving is subtracted whole. Example: SubTotal 100 with TotalSaving 15 gives
                // Total 85.
                response.AppliedPromotion = savings.AppliedPromotions.FirstOrDefault();
                response.Total -= savings.TotalSaving;
            }

            return response;
        }

        /// <summary>The cart of the id, else the ShoppingCartsFault ShoppingCartNotFound.</summary>
        internal static ShoppingCart FindCart(AcsContext db, long id)
        {
            ShoppingCart cart = db.ShoppingCarts.Find(id);
            if (cart == null)
            {
                throw FaultsAssembler.MakeShoppingCartsFaultException(ShoppingCartsFault.FaultDetail.ShoppingCartNotFound);
            }

            return cart;
        }

        /// <summary>
        /// Puts the line into the cart (saved), adding its quantity to the cart's line of the same variation and
        /// registry item if there is one; answers the cart's line.
        /// </summary>
        internal static LineItem AddLine(AcsContext db, long shoppingCartId, CartLine line)
        {
            if (!db.ProductVariations.Any(v => v.Id == line.ProductVariationId))
            {
                throw FaultsAssembler.MakeShoppingCartsFaultException(ShoppingCartsFault.FaultDetail.ProductVariationNotFound);
            }

            // The registry item's lookup serves as its check; its result is unused.
            if (line.GiftRegistryItemId.HasValue)
            {
                GiftRegistryService.FindItem(db, line.GiftRegistryItemId.Value);
            }

            // Lines merge only when both variation and gift registry item match, so one variation
            // bought for a registry item and for the buyer stays on two lines. Example: a line of
            // variation 5 with quantity 2, given 3 more, becomes quantity 5.
            LineItem item = db.LineItems.FirstOrDefault(l => l.ShoppingCartId == shoppingCartId && l.ProductVariationId == line.ProductVariationId && l.GiftRegistryItemId == line.GiftRegistryItemId);
            if (item == null)
            {
                item = new LineItem { ShoppingCartId = shoppingCartId, ProductVariationId = line.ProductVariationId, GiftRegistryItemId = line.GiftRegistryItemId };
                db.LineItems.Add(item);
            }

            item.Quantity += line.Quantity;
            db.SaveChanges();
            return item;
        }

        private static List<LineItem> Lines(AcsContext db, long shoppingCartId)
        {
            // Ordered by id, the same line order PriceCart uses.
            return db.LineItems.Where(l => l.ShoppingCartId == shoppingCartId).OrderBy(l => l.Id).ToList();
        }

        private static ShoppingCart FindCustomerCart(AcsContext db, long shopId, long customerId)
        {
            // The latest cart is the one with the highest id, not the latest CreatedDate; the
            // customer's older carts in the shop are passed over.
            ShoppingCart cart = db.ShoppingCarts.Where(c => c.ShopId == shopId && c.CustomerId == customerId).OrderByDescending(c => c.Id).FirstOrDefault();
            if (cart == null)
            {
                throw FaultsAssembler.MakeShoppingCartsFaultException(ShoppingCartsFault.FaultDetail.ShoppingCartNotFound);
            }

            return cart;
        }
    }
}
