/*
 * Declares the customer operations as a contract: create, update, delete, a read by id and a
 * search, followed by a second set for customer discounts covering a full list, create, update,
 * read by id and delete.
 */
namespace Telravex.Acs.Services
{
    using Telravex.Acs.Services.Messages.Customers;

    /// <summary>The operations of the CustomerService.</summary>
    public interface ICustomerService
    {
        CreateCustomerResponse CreateCustomer(CreateCustomerRequest request);

        UpdateCustomerResponse UpdateCustomer(UpdateCustomerRequest request);

        DeleteCustomerResponse DeleteCustomer(DeleteCustomerRequest request);

        GetCustomerByIdResponse GetCustomerById(GetCustomerByIdRequest request);

        GetCustomersBySearchResponse GetCustomersBySearch(GetCustomersBySearchRequest request);

        /// <summary>
        /// Customer discounts have their own message types, separate from the customer messages
        /// above and from the discount types on the customer group and manufacturer contracts.
        /// </summary>
        GetAllCustomerDiscountsResponse GetAllCustomerDiscounts(GetAllCustomerDiscountsRequest request);

        CreateCustomerDiscountResponse CreateCustomerDiscount(CreateCustomerDiscountRequest request);

        UpdateCustomerDiscountResponse UpdateCustomerDiscount(UpdateCustomerDiscountRequest request);

        GetCustomerDiscountByIdResponse GetCustomerDiscountById(GetCustomerDiscountByIdRequest request);

        DeleteCustomerDiscountResponse DeleteCustomerDiscount(DeleteCustomerDiscountRequest request);
    }
}
