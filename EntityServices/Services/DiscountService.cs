/*
 * Reads and writes three kinds of discount record: discounts of a department, discount prices of a
 * product variation with a date range, and purchase discounts of a shop with a minimum amount.
 * Each public method first passes its request to ValidateRequest under the request's type name,
 * then opens its own AcsContext and disposes it before returning. Rows that a request refers to
 * are checked before any change, and a missing one becomes a validation fault naming the request.
 * Writes call SaveChanges once and return the entity they saved. CheckShop and FindCurrencyId are
 * internal, and the gift certificate and gift registry services reuse them with the same fault
 * text.
 */
namespace Telravex.Acs.Services
{
    using System.Collections.Generic;
    using System.Linq;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Faults;
    using Telravex.Acs.Services.Messages.Discounts;

    /// <summary>Discounts of departments, discount prices of variations and purchase discounts of shops.</summary>
    public class DiscountService : IDiscountService
    {
        public GetDiscountByDepartmentIdResponse GetDiscountByDepartmentId(GetDiscountByDepartmentIdRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetDiscountByDepartmentIdRequest>(request, "GetDiscountByDepartmentIdRequest");
            using (AcsContext db = new AcsContext())
            {
                // An unknown department id gives an empty list, not a fault; the discounts are
                // sorted by name.
                List<Discount> discounts = db.Discounts.Where(d => d.DepartmentId == request.DepartmentId).OrderBy(d => d.Name).ToList();
                return new GetDiscountByDepartmentIdResponse { Discounts = discounts };
            }
        }

        public CreateDiscountPriceResponse CreateDiscountPrice(CreateDiscountPriceRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<CreateDiscountPriceRequest>(request, "CreateDiscountPriceRequest");
            using (AcsContext db = new AcsContext())
            {
                // The variation is checked before the currency code is resolved, so a request with
                // both missing reports the variation fault.
                if (!db.ProductVariations.Any(v => v.Id == request.ProductVariationId))
                {
                    throw FaultsAssembler.MakeValidationFaultException("CreateDiscountPriceRequest", "Product variation not found.");
                }

                // FindCurrencyId runs inside the initializer, so an unknown currency code throws
                // before anything is added to the context and nothing is saved.
                DiscountPrice price = new DiscountPrice
                {
                    ProductVariationId = request.ProductVariationId,
                    CurrencyId = FindCurrencyId(db, request.CurrencyCode, "CreateDiscountPriceRequest"),
                    Price = request.Price,
                    StartDate = request.StartDate,
                    EndDate = request.EndDate,
                };
                db.DiscountPrices.Add(price);
                db.SaveChanges();
                return new CreateDiscountPriceResponse { DiscountPrice = price };
            }
        }

        public UpdateDiscountPriceResponse UpdateDiscountPrice(UpdateDiscountPriceRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<UpdateDiscountPriceRequest>(request, "UpdateDiscountPriceRequest");
            using (AcsContext db = new AcsContext())
            {
                // Find looks the row up by primary key and gives null when none matches, and the
                // next check turns that null into the fault.
                DiscountPrice price = db.DiscountPrices.Find(request.Id);
                if (price == null)
                {
                    throw FaultsAssembler.MakeValidationFaultException("UpdateDiscountPriceRequest", "Discount price not found.");
                }

                // Only the price and the date range change; the variation and currency of the
                // discount price stay as they were created.
                price.Price = request.Price;
                price.StartDate = request.StartDate;
                price.EndDate = request.EndDate;
                db.SaveChanges();
                // The returned object is the same tracked entity, now holding the new values.
                return new UpdateDiscountPriceResponse { DiscountPrice = price };
            }
        }

        /// <summary>The discount prices of a variation, in every currency, by start date.</summary>
        public GetDiscountPricesResponse GetDiscountPrices(GetDiscountPricesRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetDiscountPricesRequest>(request, "GetDiscountPricesRequest");
            using (AcsContext db = new AcsContext())
            {
                // There is no check that the variation exists, so an unknown id returns an empty
                // list; prices in different currencies are mixed together in start date order.
                List<DiscountPrice> prices = db.DiscountPrices.Where(p => p.ProductVariationId == request.ProductVariationId).OrderBy(p => p.StartDate).ToList();
                return new GetDiscountPricesResponse { DiscountPrices = prices };
            }
        }

        public ReadAllPurchaseDiscountsResponse ReadAllPurchaseDiscounts(ReadAllPurchaseDiscountsRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<ReadAllPurchaseDiscountsRequest>(request, "ReadAllPurchaseDiscountsRequest");
            using (AcsContext db = new AcsContext())
            {
                // Sorted by id; an unknown shop gives an empty list.
                List<PurchaseDiscount> discounts = db.PurchaseDiscounts.Where(d => d.ShopId == request.ShopId).OrderBy(d => d.Id).ToList();
                return new ReadAllPurchaseDiscountsResponse { PurchaseDiscounts = discounts };
            }
        }

        public CreatePurchaseDiscountResponse CreatePurchaseDiscount(CreatePurchaseDiscountRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<CreatePurchaseDiscountRequest>(request, "CreatePurchaseDiscountRequest");
            using (AcsContext db = new AcsContext())
            {
                // The shop is checked first and the currency code is resolved next, inside the
                // initializer, so the shop fault is reported when both are missing.
                CheckShop(db, request.ShopId, "CreatePurchaseDiscountRequest");
                PurchaseDiscount discount = new PurchaseDiscount
                {
                    ShopId = request.ShopId,
                    CurrencyId = FindCurrencyId(db, request.CurrencyCode, "CreatePurchaseDiscountRequest"),
                    MinimumAmount = request.MinimumAmount,
                    Amount = request.Amount,
                    IsPercentage = request.IsPercentage,
                };
                db.PurchaseDiscounts.Add(discount);
                db.SaveChanges();
                return new CreatePurchaseDiscountResponse { PurchaseDiscount = discount };
            }
        }

        public UpdatePurchaseDiscountResponse UpdatePurchaseDiscount(UpdatePurchaseDiscountRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<UpdatePurchaseDiscountRequest>(request, "UpdatePurchaseDiscountRequest");
            using (AcsContext db = new AcsContext())
            {
                PurchaseDiscount discount = FindPurchaseDiscount(db, request.Id, "UpdatePurchaseDiscountRequest");
                // The shop and currency stay as they were created; only the minimum amount, the
                // amount and the percentage flag are replaced.
                discount.MinimumAmount = request.MinimumAmount;
                discount.Amount = request.Amount;
                discount.IsPercentage = request.IsPercentage;
                db.SaveChanges();
                return new UpdatePurchaseDiscountResponse { PurchaseDiscount = discount };
            }
        }

        public GetPurchaseDiscountByIdResponse GetPurchaseDiscountById(GetPurchaseDiscountByIdRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetPurchaseDiscountByIdRequest>(request, "GetPurchaseDiscountByIdRequest");
            using (AcsContext db = new AcsContext())
            {
                return new GetPurchaseDiscountByIdResponse { PurchaseDiscount = FindPurchaseDiscount(db, request.Id, "GetPurchaseDiscountByIdRequest") };
            }
        }

        public DeletePurchaseDiscountResponse DeletePurchaseDiscount(DeletePurchaseDiscountRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<DeletePurchaseDiscountRequest>(request, "DeletePurchaseDiscountRequest");
            using (AcsContext db = new AcsContext())
            {
                // FindPurchaseDiscount throws for an unknown id before Remove is called, so Remove
                // never receives null.
                db.PurchaseDiscounts.Remove(FindPurchaseDiscount(db, request.Id, "DeletePurchaseDiscountRequest"));
                db.SaveChanges();
                return new DeletePurchaseDiscountResponse();
            }
        }

        /// <summary>Throws the validation fault naming the request where the shop is not there.</summary>
        internal static void CheckShop(AcsContext db, long shopId, string requestName)
        {
            // Any only asks whether a matching row exists, without loading the shop.
            if (!db.Shops.Any(s => s.Id == shopId))
            {
                throw FaultsAssembler.MakeValidationFaultException(requestName, "Shop not found.");
            }
        }

        /// <summary>The id of the currency of the code; the validation fault naming the request where there is none.</summary>
        internal static long FindCurrencyId(AcsContext db, string currencyCode, string requestName)
        {
            // FirstOrDefault takes whichever matching currency the query returns first, and gives
            // null when the code matches none.
            Currency currency = db.Currencies.FirstOrDefault(c => c.Code == currencyCode);
            if (currency == null)
            {
                throw FaultsAssembler.MakeValidationFaultException(requestName, "Currency not found.");
            }

            return currency.Id;
        }

        /// <summary>
        /// Shared by update, get and delete of purchase discounts; each passes its own request
        /// name, so the fault says which request failed.
        /// </summary>
        private static PurchaseDiscount FindPurchaseDiscount(AcsContext db, long id, string requestName)
        {
            PurchaseDiscount discount = db.PurchaseDiscounts.Find(id);
            if (discount == null)
            {
                throw FaultsAssembler.MakeValidationFaultException(requestName, "Purchase discount not found.");
            }

            return discount;
        }
    }
}
