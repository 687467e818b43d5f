/*
 * Exercises the customer group service for one seeded shop, with two groups, Trade and Staff,
 * created in the constructor. The tests cover customer membership from both sides, the naming
 * rule, links between groups and products or departments, and per-group discounts in a currency.
 * Customers, products, departments and currencies are inserted directly, while groups, links and
 * discounts go through the service. A missing group or an empty name gives a ValidationFault.
 */
namespace Telravex.Acs.Services.Tests
{
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Messages;
    using Telravex.Acs.Services.Messages.CustomerGroups;
    using Xunit;

    public class CustomerGroupServiceTests : TestDatabase
    {
        private readonly CustomerGroupService_Accessor groups = CustomerGroupService_Accessor.AttachShadow(new CustomerGroupService());
        private readonly long shopId;
        /// <summary>
        /// Ids of the two groups that every test starts with.
        /// </summary>
        private readonly long trade;
        private readonly long staff;

        public CustomerGroupServiceTests()
        {
            shopId = Insert(new Shop { Name = "Shop" }).Id;
            trade = Create("Trade").Id;
            staff = Create("Staff").Id;
        }

        [Fact]
        public void GroupsTakeMembersAndNeedAName()
        {
            long ann = Insert(new Customer { ShopId = shopId, FirstName = "Ann" }).Id;
            // Bob is inserted without a shop id, yet he is still added to Trade below.
            long bob = Insert(new Customer { FirstName = "Bob" }).Id;
            groups.UpdateCustomerGroup(new UpdateCustomerGroupRequest { Id = trade, Name = "Wholesale" });
            // After Trade is renamed to Wholesale, the list comes back as Staff then Wholesale.
            Assert.Equal(new[] { "Staff", "Wholesale" }, groups.GetCustomerGroups(new GetCustomerGroupsRequest { ShopId = shopId }).CustomerGroups.Select(g => g.Name));

            // Ann joins Trade and Staff, and then Trade takes Ann again along with Bob, without
            // failing. Removing Ann from Trade leaves Bob alone in it, while Ann stays in Staff.
            groups.AddCustomerToGroups(new AddCustomerToGroupsRequest { CustomerId = ann, CustomerGroupIds = new List<long> { trade, staff } });
            groups.AddCustomersToGroup(new AddCustomersToGroupRequest { CustomerGroupId = trade, CustomerIds = new List<long> { ann, bob } });
            groups.RemoveCustomerFromGroup(new RemoveCustomerFromGroupRequest { CustomerId = ann, CustomerGroupId = trade });
            Assert.Equal(new[] { "Bob" }, groups.GetCustomersByGroup(new GetCustomersByGroupRequest { CustomerGroupId = trade }).Customers.Select(c => c.FirstName));
            Assert.Equal(new[] { staff }, groups.GetCustomerGroupsForAssociation(new GetCustomerGroupsForAssociationRequest { CustomerId = ann }).AssociatedCustomerGroupIds);

            groups.DeleteCustomerGroup(new DeleteCustomerGroupRequest { Id = trade });
            // Reading a deleted group raises a ValidationFault.
            Assert.Throws<FaultException<ValidationFault>>(() => groups.GetCustomerGroup(new GetCustomerGroupRequest { Id = trade }));
            // An empty name gives one error, and its text names the Name field.
            Assert.Contains("Name", Assert.Throws<FaultException<ValidationFault>>(() => Create("")).Detail.Errors.Single());
        }

        [Fact]
        public void ProductsAndDepartmentsAreLinkedAndUnlinked()
        {
            long product = Insert(new Product { ShopId = shopId }).Id;
            long department = Insert(new Department { ShopId = shopId }).Id;
            List<long> both = new List<long> { trade, staff };

            groups.AddProductToGroups(new AddProductToGroupsRequest { ProductId = product, CustomerGroupIds = both });
            // After both groups are linked and Staff is unlinked, Staff is the only group not
            // associated with the product.
            groups.RemoveFromProduct(new RemoveFromProductRequest { ProductId = product, CustomerGroupId = staff });
            Assert.Equal(staff, groups.GetUnAssociatedCustomerGroupsByProduct(new GetUnAssociatedCustomerGroupsByProductRequest { ProductId = product }).CustomerGroups.Single().Id);

            groups.AddDepartmentToGroups(new AddDepartmentToGroupsRequest { DepartmentId = department, CustomerGroupIds = both });
            // Removing Trade from the department leaves Staff as its only associated group.
            groups.RemoveFromDepartment(new RemoveFromDepartmentRequest { DepartmentId = department, CustomerGroupId = trade });
            Assert.Equal(new[] { staff }, groups.GetCustomerGroupsForDepartmentAssociation(new GetCustomerGroupsForDepartmentAssociationRequest { DepartmentId = department }).AssociatedCustomerGroupIds);
        }

        [Fact]
        public void DiscountsAreCreatedUpdatedReadAndDeleted()
        {
            long euro = Insert(new Currency { Code = "EUR" }).Id;
            long id = groups.CreateCustomerGroupDiscount(new CreateCustomerGroupDiscountRequest { CustomerGroupId = trade, CurrencyId = euro, Amount = 5m }).CustomerGroupDiscount.Id;

            groups.UpdateCustomerGroupDiscount(new UpdateCustomerGroupDiscountRequest { Id = id, CurrencyId = euro, Amount = 8m, IsPercentage = true });
            // The create request names no shop, yet reading by shop finds the discount of group
            // Trade, showing the updated IsPercentage.
            Assert.True(groups.GetCustomerGroupDiscountByShop(new GetCustomerGroupDiscountByShopRequest { ShopId = shopId }).CustomerGroupDiscounts.Single().IsPercentage);

            groups.DeleteCustomerGroupDiscount(new DeleteCustomerGroupDiscountRequest { Id = id });
            // After the delete, the group's discount list is empty.
            Assert.Empty(groups.GetCustomerGroupDiscountByGroup(new GetCustomerGroupDiscountByGroupRequest { CustomerGroupId = trade }).CustomerGroupDiscounts);
        }

        private CustomerGroup Create(string name)
        {
            return groups.CreateCustomerGroup(new CreateCustomerGroupRequest { ShopId = shopId, Name = name }).CustomerGroup;
        }
    }
}
