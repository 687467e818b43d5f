/*
 * Declares the discount operations as a contract, split into three sets: a read of discounts by
 * department id, discount prices with create, update and list read, and purchase discounts with a
 * full list, create, update, read by id and delete.
 */
namespace Telravex.Acs.Services
{
    using Telravex.Acs.Services.Messages.Discounts;

    /// <summary>The operations of the DiscountService.</summary>
    public interface IDiscountService
    {
        GetDiscountByDepartmentIdResponse GetDiscountByDepartmentId(GetDiscountByDepartmentIdRequest request);

        /// <summary>
        /// Discount price operations have create, update and a list read, and no delete is declared
        /// for them.
        /// </summary>
        CreateDiscountPriceResponse CreateDiscountPrice(CreateDiscountPriceRequest request);

        UpdateDiscountPriceResponse UpdateDiscountPrice(UpdateDiscountPriceRequest request);

        GetDiscountPricesResponse GetDiscountPrices(GetDiscountPricesRequest request);

        /// <summary>
        /// Purchase discount operations start here and follow the same five-method shape as the
        /// customer discount operations.
        /// </summary>
        ReadAllPurchaseDiscountsResponse ReadAllPurchaseDiscounts(ReadAllPurchaseDiscountsRequest request);

        CreatePurchaseDiscountResponse CreatePurchaseDiscount(CreatePurchaseDiscountRequest request);

        UpdatePurchaseDiscountResponse UpdatePurchaseDiscount(UpdatePurchaseDiscountRequest request);

        GetPurchaseDiscountByIdResponse GetPurchaseDiscountById(GetPurchaseDiscountByIdRequest request);

        DeletePurchaseDiscountResponse DeletePurchaseDiscount(DeletePurchaseDiscountRequest request);
    }
}
