namespace Telravex.Acs.Services.Messages.Customers
{
    public class CreateCustomerDiscountRequest
    {
    }

    public class CreateCustomerDiscountResponse
    {
    }

    public class CreateCustomerRequest
    {
    }

    public class CreateCustomerResponse
    {
    }

    public class DeleteCustomerDiscountRequest
    {
    }

    public class DeleteCustomerDiscountResponse
    {
    }

    public class DeleteCustomerRequest
    {
    }

    public class DeleteCustomerResponse
    {
    }

    public class GetAllCustomerDiscountsRequest
    {
    }

    public class GetAllCustomerDiscountsResponse
    {
    }

    public class GetCustomerByIdRequest
    {
    }

    public class GetCustomerByIdResponse
    {
    }

    public class GetCustomerDiscountByIdRequest
    {
    }

    public class GetCustomerDiscountByIdResponse
    {
    }

    public class GetCustomersBySearchRequest
    {
    }

    public class GetCustomersBySearchResponse
    {
    }

    public class UpdateCustomerDiscountRequest
    {
    }

    public class UpdateCustomerDiscountResponse
    {
    }

    public class UpdateCustomerRequest
    {
    }

    public class UpdateCustomerResponse
    {
    }
}
