namespace Telravex.Acs.Services.Messages.Customers
{
    using System.Collections.Generic;
    using Telravex.Acs.Dal;

    public class CreateCustomerDiscountRequest
    {
        public long CustomerId { get; set; }

        public decimal Percent { get; set; }
    }

    public class CreateCustomerDiscountResponse
    {
        public CustomerDiscount CustomerDiscount { get; set; }
    }

    public class CreateCustomerRequest
    {
        public long ShopId { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Email { get; set; }
    }

    public class CreateCustomerResponse
    {
        public Customer Customer { get; set; }
    }

    public class DeleteCustomerDiscountRequest
    {
        public long Id { get; set; }
    }

    public class DeleteCustomerDiscountResponse
    {
        public bool Deleted { get; set; }
    }

    public class DeleteCustomerRequest
    {
        public long Id { get; set; }
    }

    public class DeleteCustomerResponse
    {
        public bool Deleted { get; set; }
    }

    public class GetAllCustomerDiscountsRequest
    {
        public long CustomerId { get; set; }
    }

    public class GetAllCustomerDiscountsResponse
    {
        public List<CustomerDiscount> CustomerDiscounts { get; set; }
    }

    public class GetCustomerByIdRequest
    {
        public long Id { get; set; }
    }

    public class GetCustomerByIdResponse
    {
        public Customer Customer { get; set; }
    }

    public class GetCustomerDiscountByIdRequest
    {
        public long Id { get; set; }
    }

    public class GetCustomerDiscountByIdResponse
    {
        public CustomerDiscount CustomerDiscount { get; set; }
    }

    /// <summary>The customers of the shop whose name or email holds the search term.</summary>
    public class GetCustomersBySearchRequest
    {
        public long ShopId { get; set; }

        public string SearchTerm { get; set; }
    }

    public class GetCustomersBySearchResponse
    {
        public List<Customer> Customers { get; set; }
    }

    public class UpdateCustomerDiscountRequest
    {
        public long Id { get; set; }

        public decimal Percent { get; set; }
    }

    public class UpdateCustomerDiscountResponse
    {
        public CustomerDiscount CustomerDiscount { get; set; }
    }

    public class UpdateCustomerRequest
    {
        public long Id { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        public string Email { get; set; }
    }

    public class UpdateCustomerResponse
    {
        public Customer Customer { get; set; }
    }
}
