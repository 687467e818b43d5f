namespace Telravex.Acs.Services.Messages.Discounts
{
    public class CreateDiscountPriceRequest
    {
    }

    public class CreateDiscountPriceResponse
    {
    }

    public class CreatePurchaseDiscountRequest
    {
    }

    public class CreatePurchaseDiscountResponse
    {
    }

    public class DeletePurchaseDiscountRequest
    {
    }

    public class DeletePurchaseDiscountResponse
    {
    }

    public class GetDiscountByDepartmentIdRequest
    {
    }

    public class GetDiscountByDepartmentIdResponse
    {
    }

    public class GetDiscountPricesRequest
    {
    }

    public class GetDiscountPricesResponse
    {
    }

    public class GetPurchaseDiscountByIdRequest
    {
    }

    public class GetPurchaseDiscountByIdResponse
    {
    }

    public class ReadAllPurchaseDiscountsRequest
    {
    }

    public class ReadAllPurchaseDiscountsResponse
    {
    }

    public class UpdateDiscountPriceRequest
    {
    }

    public class UpdateDiscountPriceResponse
    {
    }

    public class UpdatePurchaseDiscountRequest
    {
    }

    public class UpdatePurchaseDiscountResponse
    {
    }
}
