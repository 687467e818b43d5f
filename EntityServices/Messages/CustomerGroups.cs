/*
 * Request and response shapes for a shop's customer groups: creating, reading, renaming and
 * deleting groups, their discounts, and the links from groups to customers, departments and
 * products. Links are added in batches, one owner to many groups or one group to many customers,
 * but are removed one pair at a time. The ForAssociation reads return every group of the owner's
 * shop plus the ids already linked, so the linked groups can be picked out of the full list.
 * Discount requests reuse DiscountTerms from the Customers namespace, which is why that namespace
 * is imported.
 */
namespace Telravex.Acs.Services.Messages.CustomerGroups
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Messages.Customers;

    public class AddCustomerToGroupsRequest
    {
        public long CustomerId { get; set; }

        /// <summary>
        /// Required rejects only a null list; an empty list passes, and the ids carry no range
        /// check, so zero or negative ids get through.
        /// </summary>
        [Required]
        public List<long> CustomerGroupIds { get; set; }
    }

    /// <summary>The groups of the customer.</summary>
    public class AddCustomerToGroupsResponse
    {
        public List<CustomerGroup> CustomerGroups { get; set; }
    }

    public class AddCustomersToGroupRequest
    {
        public long CustomerGroupId { get; set; }

        /// <summary>
        /// Same rule as CustomerGroupIds above: null fails, while an empty list or any id value
        /// passes.
        /// </summary>
        [Required]
        public List<long> CustomerIds { get; set; }
    }

    /// <summary>The customers of the group.</summary>
    public class AddCustomersToGroupResponse
    {
        public List<Customer> Customers { get; set; }
    }

    public class AddDepartmentToGroupsRequest
    {
        public long DepartmentId { get; set; }

        /// <summary>
        /// As with the other Add requests, only a null list fails validation.
        /// </summary>
        [Required]
        public List<long> CustomerGroupIds { get; set; }
    }

    /// <summary>The groups of the department.</summary>
    public class AddDepartmentToGroupsResponse
    {
        public List<CustomerGroup> CustomerGroups { get; set; }
    }

    public class AddProductToGroupsRequest
    {
        public long ProductId { get; set; }

        [Required]
        public List<long> CustomerGroupIds { get; set; }
    }

    /// <summary>The groups of the product.</summary>
    public class AddProductToGroupsResponse
    {
        public List<CustomerGroup> CustomerGroups { get; set; }
    }

    /// <summary>
    /// Inherits the amount, percentage flag, currency and dates from DiscountTerms, which has no
    /// validation attributes, so a change there alters customer discounts too.
    /// </summary>
    public class CreateCustomerGroupDiscountRequest : DiscountTerms
    {
        public long CustomerGroupId { get; set; }
    }

    public class CreateCustomerGroupDiscountResponse
    {
        public CustomerGroupDiscount CustomerGroupDiscount { get; set; }
    }

    public class CreateCustomerGroupRequest
    {
        public long ShopId { get; set; }

        /// <summary>
        /// Required rejects a null, empty or whitespace-only name; no length limit is set.
        /// </summary>
        [Required]
        public string Name { get; set; }
    }

    public class CreateCustomerGroupResponse
    {
        public CustomerGroup CustomerGroup { get; set; }
    }

    public class DeleteCustomerGroupDiscountRequest
    {
        public long Id { get; set; }
    }

    public class DeleteCustomerGroupDiscountResponse
    {
    }

    public class DeleteCustomerGroupRequest
    {
        public long Id { get; set; }
    }

    public class DeleteCustomerGroupResponse
    {
    }

    /// <summary>
    /// Answered with a list, since discounts are read here for a whole group rather than one at a
    /// time.
    /// </summary>
    public class GetCustomerGroupDiscountByGroupRequest
    {
        public long CustomerGroupId { get; set; }
    }

    public class GetCustomerGroupDiscountByGroupResponse
    {
        public List<CustomerGroupDiscount> CustomerGroupDiscounts { get; set; }
    }

    public class GetCustomerGroupDiscountByIdRequest
    {
        public long Id { get; set; }
    }

    public class GetCustomerGroupDiscountByIdResponse
    {
        public CustomerGroupDiscount CustomerGroupDiscount { get; set; }
    }

    public class GetCustomerGroupDiscountByShopRequest
    {
        public long ShopId { get; set; }
    }

    public class GetCustomerGroupDiscountByShopResponse
    {
        public List<CustomerGroupDiscount> CustomerGroupDiscounts { get; set; }
    }

    public class GetCustomerGroupRequest
    {
        public long Id { get; set; }
    }

    public class GetCustomerGroupResponse
    {
        public CustomerGroup CustomerGroup { get; set; }
    }

    public class GetCustomerGroupsByDepartmentRequest
    {
        public long DepartmentId { get; set; }
    }

    public class GetCustomerGroupsByDepartmentResponse
    {
        public List<CustomerGroup> CustomerGroups { get; set; }
    }

    public class GetCustomerGroupsByProductRequest
    {
        public long ProductId { get; set; }
    }

    public class GetCustomerGroupsByProductResponse
    {
        public List<CustomerGroup> CustomerGroups { get; set; }
    }

    public class GetCustomerGroupsForAssociationRequest
    {
        public long CustomerId { get; set; }
    }

    /// <summary>The groups of the customer's shop, and the ids of those the customer is in.</summary>
    public class GetCustomerGroupsForAssociationResponse
    {
        public List<CustomerGroup> CustomerGroups { get; set; }

        /// <summary>
        /// A subset of the Id values in CustomerGroups: with groups 3, 5 and 8 and ids [5], only
        /// group 5 is linked to the customer.
        /// </summary>
        public List<long> AssociatedCustomerGroupIds { get; set; }
    }

    public class GetCustomerGroupsForDepartmentAssociationRequest
    {
        public long DepartmentId { get; set; }
    }

    /// <summary>The groups of the department's shop, and the ids of those the department is in.</summary>
    public class GetCustomerGroupsForDepartmentAssociationResponse
    {
        public List<CustomerGroup> CustomerGroups { get; set; }

        /// <summary>
        /// Read the same way: a group counts as linked to the department when its Id appears here.
        /// </summary>
        public List<long> AssociatedCustomerGroupIds { get; set; }
    }

    public class GetCustomerGroupsForProductAssociationRequest
    {
        public long ProductId { get; set; }
    }

    /// <summary>The groups of the product's shop, and the ids of those the product is in.</summary>
    public class GetCustomerGroupsForProductAssociationResponse
    {
        public List<CustomerGroup> CustomerGroups { get; set; }

        /// <summary>
        /// Likewise for the product: an Id here marks that group as linked.
        /// </summary>
        public List<long> AssociatedCustomerGroupIds { get; set; }
    }

    public class GetCustomerGroupsRequest
    {
        public long ShopId { get; set; }
    }

    public class GetCustomerGroupsResponse
    {
        public List<CustomerGroup> CustomerGroups { get; set; }
    }

    public class GetCustomersByGroupRequest
    {
        public long CustomerGroupId { get; set; }
    }

    public class GetCustomersByGroupResponse
    {
        public List<Customer> Customers { get; set; }
    }

    public class GetUnAssociatedCustomerGroupsByDepartmentRequest
    {
        public long DepartmentId { get; set; }
    }

    public class GetUnAssociatedCustomerGroupsByDepartmentResponse
    {
        public List<CustomerGroup> CustomerGroups { get; set; }
    }

    public class GetUnAssociatedCustomerGroupsByProductRequest
    {
        public long ProductId { get; set; }
    }

    public class GetUnAssociatedCustomerGroupsByProductResponse
    {
        public List<CustomerGroup> CustomerGroups { get; set; }
    }

    /// <summary>
    /// One customer and one group per call, unlike AddCustomerToGroupsRequest, which takes a list
    /// of groups.
    /// </summary>
    public class RemoveCustomerFromGroupRequest
    {
        public long CustomerId { get; set; }

        public long CustomerGroupId { get; set; }
    }

    public class RemoveCustomerFromGroupResponse
    {
    }

    /// <summary>
    /// Names a single department-group pair, so removing several links takes one call each.
    /// </summary>
    public class RemoveFromDepartmentRequest
    {
        public long DepartmentId { get; set; }

        public long CustomerGroupId { get; set; }
    }

    public class RemoveFromDepartmentResponse
    {
    }

    /// <summary>
    /// Same shape for products: one product-group pair per call.
    /// </summary>
    public class RemoveFromProductRequest
    {
        public long ProductId { get; set; }

        public long CustomerGroupId { get; set; }
    }

    public class RemoveFromProductResponse
    {
    }

    /// <summary>
    /// Holds the discount's Id but no CustomerGroupId, so the group a discount belongs to cannot be
    /// changed through it.
    /// </summary>
    public class UpdateCustomerGroupDiscountRequest : DiscountTerms
    {
        public long Id { get; set; }
    }

    public class UpdateCustomerGroupDiscountResponse
    {
        public CustomerGroupDiscount CustomerGroupDiscount { get; set; }
    }

    /// <summary>
    /// Holds only the id and the new name; the group's shop is not part of it.
    /// </summary>
    public class UpdateCustomerGroupRequest
    {
        public long Id { get; set; }

        [Required]
        public string Name { get; set; }
    }

    public class UpdateCustomerGroupResponse
    {
        public CustomerGroup CustomerGroup { get; set; }
    }
}
