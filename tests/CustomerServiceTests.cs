/*
 * Exercises the customer service for one seeded active shop: create, update, search and delete
 * customers, per-customer discounts in a currency, and the refusals for a duplicate email, an
 * empty first name and unknown ids. Every customer made by Create has the last name Lee and
 * belongs to the seeded shop. The Search helper returns first names only, which is what the
 * assertions compare.
 */
namespace Telravex.Acs.Services.Tests
{
    using System.Linq;
    using System.ServiceModel;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Messages;
    using Telravex.Acs.Services.Messages.Customers;
    using Xunit;

    public class CustomerServiceTests : TestDatabase
    {
        private readonly CustomerService_Accessor customers = CustomerService_Accessor.AttachShadow(new CustomerService());
        private readonly Shop shop;

        public CustomerServiceTests()
        {
            shop = Insert(new Shop { Name = "Shop", Url = "http://shop.test", Active = true });
        }

        [Fact]
        public void CustomersAreCreatedUpdatedSearchedAndDeleted()
        {
            long annId = Create("Ann", "ann@shop.test").Id;
            Create("Bob", "bob@shop.test");

            customers.UpdateCustomer(new UpdateCustomerRequest { Id = annId, FirstName = "Anna", LastName = "Lee", Email = "anna@shop.test", Company = "Acme" });
            Assert.Equal("Acme", customers.GetCustomerById(new GetCustomerByIdRequest { Id = annId }).Customer.Company);
            // anna lee finds Anna but not Bob Lee, so a two-word term must match across first and
            // last name. BOB@ matches Bob's email despite the case difference.
            Assert.Equal(new[] { "Anna" }, Search("anna lee"));
            Assert.Equal(new[] { "Bob" }, Search("BOB@"));

            customers.DeleteCustomer(new DeleteCustomerRequest { Id = annId });
            // An empty term lists every customer left in the shop, and the deleted Ann is no
            // longer among them.
            Assert.Equal(new[] { "Bob" }, Search(""));
        }

        [Fact]
        public void DiscountsAreCreatedUpdatedReadAndDeleted()
        {
            long euroId = Insert(new Currency { Code = "EUR" }).Id;
            long annId = Create("Ann", "ann@shop.test").Id;
            long id = customers.CreateCustomerDiscount(new CreateCustomerDiscountRequest { CustomerId = annId, CurrencyId = euroId, Amount = 5m }).CustomerDiscount.Id;

            // Amount and IsPercentage both change, and they are read back once by discount id and
            // once through the customer's list.
            customers.UpdateCustomerDiscount(new UpdateCustomerDiscountRequest { Id = id, CurrencyId = euroId, Amount = 10m, IsPercentage = true });
            Assert.True(customers.GetCustomerDiscountById(new GetCustomerDiscountByIdRequest { Id = id }).CustomerDiscount.IsPercentage);
            Assert.Equal(10m, customers.GetAllCustomerDiscounts(new GetAllCustomerDiscountsRequest { CustomerId = annId }).CustomerDiscounts.Single().Amount);

            customers.DeleteCustomerDiscount(new DeleteCustomerDiscountRequest { Id = id });
            Assert.Empty(customers.GetAllCustomerDiscounts(new GetAllCustomerDiscountsRequest { CustomerId = annId }).CustomerDiscounts);
        }

        [Fact]
        public void RefusesADuplicateEmailAnEmptyNameAndUnknownIds()
        {
            Create("Ann", "ann@shop.test");

            Assert.Equal(CustomersFault.FaultDetail.DuplicateEmail, Assert.Throws<FaultException<CustomersFault>>(() => Create("Bob", "ann@shop.test")).Detail.Error);
            Assert.Contains("FirstName", Assert.Throws<FaultException<ValidationFault>>(() => Create("", "new@shop.test")).Detail.Errors.Single());
            // Customer 99 is not seeded.
            Assert.Equal(CustomersFault.FaultDetail.CustomerNotFound, Assert.Throws<FaultException<CustomersFault>>(() => customers.GetCustomerById(new GetCustomerByIdRequest { Id = 99 })).Detail.Error);
        }

        private Customer Create(string firstName, string email)
        {
            return customers.CreateCustomer(new CreateCustomerRequest { ShopId = shop.Id, FirstName = firstName, LastName = "Lee", Email = email }).Customer;
        }

        private string[] Search(string term)
        {
            return customers.GetCustomersBySearch(new GetCustomersBySearchRequest { ShopId = shop.Id, SearchTerm = term }).Customers.Select(c => c.FirstName).ToArray();
        }
    }
}
