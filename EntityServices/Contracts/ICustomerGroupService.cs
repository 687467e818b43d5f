/*
 * Declares the customer group operations as a contract. It covers group create, update, delete and
 * reads, then links between groups and customers, products and departments in both directions,
 * with reads of linked and unlinked groups for each. A last block handles discounts attached to
 * customer groups, read by id, by group or by shop. Every method takes one request message and
 * returns its own response type.
 */
namespace Telravex.Acs.Services
{
    using Telravex.Acs.Services.Messages.CustomerGroups;

    /// <summary>The operations of the CustomerGroupService.</summary>
    public interface ICustomerGroupService
    {
        CreateCustomerGroupResponse CreateCustomerGroup(CreateCustomerGroupRequest request);

        UpdateCustomerGroupResponse UpdateCustomerGroup(UpdateCustomerGroupRequest request);

        DeleteCustomerGroupResponse DeleteCustomerGroup(DeleteCustomerGroupRequest request);

        GetCustomerGroupResponse GetCustomerGroup(GetCustomerGroupRequest request);

        GetCustomerGroupsResponse GetCustomerGroups(GetCustomerGroupsRequest request);

        /// <summary>
        /// AddCustomerToGroups and AddCustomersToGroup differ only in where the plural falls, one
        /// customer into several groups against several customers into one group, and each has its
        /// own message pair, so callers must pick the type that matches the method.
        /// </summary>
        AddCustomerToGroupsResponse AddCustomerToGroups(AddCustomerToGroupsRequest request);

        AddCustomersToGroupResponse AddCustomersToGroup(AddCustomersToGroupRequest request);

        /// <summary>
        /// Three association reads follow, one for customers, one for products and one for
        /// departments, each with its own request and response type.
        /// </summary>
        GetCustomerGroupsForAssociationResponse GetCustomerGroupsForAssociation(GetCustomerGroupsForAssociationRequest request);

        GetCustomerGroupsForProductAssociationResponse GetCustomerGroupsForProductAssociation(GetCustomerGroupsForProductAssociationRequest request);

        GetCustomerGroupsForDepartmentAssociationResponse GetCustomerGroupsForDepartmentAssociation(GetCustomerGroupsForDepartmentAssociationRequest request);

        /// <summary>
        /// Reads the customers of a group, the reverse of the group reads for a customer above.
        /// </summary>
        GetCustomersByGroupResponse GetCustomersByGroup(GetCustomersByGroupRequest request);

        RemoveCustomerFromGroupResponse RemoveCustomerFromGroup(RemoveCustomerFromGroupRequest request);

        /// <summary>
        /// Product and department links are removed through these two methods, while customer links
        /// use RemoveCustomerFromGroup above.
        /// </summary>
        RemoveFromProductResponse RemoveFromProduct(RemoveFromProductRequest request);

        RemoveFromDepartmentResponse RemoveFromDepartment(RemoveFromDepartmentRequest request);

        /// <summary>
        /// The two unassociated reads mirror the association reads, by department and by product,
        /// each with its own message pair.
        /// </summary>
        GetUnAssociatedCustomerGroupsByDepartmentResponse GetUnAssociatedCustomerGroupsByDepartment(GetUnAssociatedCustomerGroupsByDepartmentRequest request);

        GetUnAssociatedCustomerGroupsByProductResponse GetUnAssociatedCustomerGroupsByProduct(GetUnAssociatedCustomerGroupsByProductRequest request);

        GetCustomerGroupsByProductResponse GetCustomerGroupsByProduct(GetCustomerGroupsByProductRequest request);

        GetCustomerGroupsByDepartmentResponse GetCustomerGroupsByDepartment(GetCustomerGroupsByDepartmentRequest request);

        /// <summary>
        /// AddProductToGroups and AddDepartmentToGroups pair with RemoveFromProduct and
        /// RemoveFromDepartment for managing those links.
        /// </summary>
        AddProductToGroupsResponse AddProductToGroups(AddProductToGroupsRequest request);

        AddDepartmentToGroupsResponse AddDepartmentToGroups(AddDepartmentToGroupsRequest request);

        /// <summary>
        /// Discount operations for customer groups start here: create, update and delete, then
        /// reads by id, by group and by shop.
        /// </summary>
        CreateCustomerGroupDiscountResponse CreateCustomerGroupDiscount(CreateCustomerGroupDiscountRequest request);

        UpdateCustomerGroupDiscountResponse UpdateCustomerGroupDiscount(UpdateCustomerGroupDiscountRequest request);

        DeleteCustomerGroupDiscountResponse DeleteCustomerGroupDiscount(DeleteCustomerGroupDiscountRequest request);

        GetCustomerGroupDiscountByIdResponse GetCustomerGroupDiscountById(GetCustomerGroupDiscountByIdRequest request);

        GetCustomerGroupDiscountByGroupResponse GetCustomerGroupDiscountByGroup(GetCustomerGroupDiscountByGroupRequest request);

        GetCustomerGroupDiscountByShopResponse GetCustomerGroupDiscountByShop(GetCustomerGroupDiscountByShopRequest request);
    }
}
