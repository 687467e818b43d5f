namespace Telravex.Acs.Services.Messages.CustomerGroups
{
    public class AddCustomerToGroupsRequest
    {
    }

    public class AddCustomerToGroupsResponse
    {
    }

    public class AddCustomersToGroupRequest
    {
    }

    public class AddCustomersToGroupResponse
    {
    }

    public class AddDepartmentToGroupsRequest
    {
    }

    public class AddDepartmentToGroupsResponse
    {
    }

    public class AddProductToGroupsRequest
    {
    }

    public class AddProductToGroupsResponse
    {
    }

    public class CreateCustomerGroupDiscountRequest
    {
    }

    public class CreateCustomerGroupDiscountResponse
    {
    }

    public class CreateCustomerGroupRequest
    {
    }

    public class CreateCustomerGroupResponse
    {
    }

    public class DeleteCustomerGroupDiscountRequest
    {
    }

    public class DeleteCustomerGroupDiscountResponse
    {
    }

    public class DeleteCustomerGroupRequest
    {
    }

    public class DeleteCustomerGroupResponse
    {
    }

    public class GetCustomerGroupDiscountByGroupRequest
    {
    }

    public class GetCustomerGroupDiscountByGroupResponse
    {
    }

    public class GetCustomerGroupDiscountByIdRequest
    {
    }

    public class GetCustomerGroupDiscountByIdResponse
    {
    }

    public class GetCustomerGroupDiscountByShopRequest
    {
    }

    public class GetCustomerGroupDiscountByShopResponse
    {
    }

    public class GetCustomerGroupRequest
    {
    }

    public class GetCustomerGroupResponse
    {
    }

    public class GetCustomerGroupsByDepartmentRequest
    {
    }

    public class GetCustomerGroupsByDepartmentResponse
    {
    }

    public class GetCustomerGroupsByProductRequest
    {
    }

    public class GetCustomerGroupsByProductResponse
    {
    }

    public class GetCustomerGroupsForAssociationRequest
    {
    }

    public class GetCustomerGroupsForAssociationResponse
    {
    }

    public class GetCustomerGroupsForDepartmentAssociationRequest
    {
    }

    public class GetCustomerGroupsForDepartmentAssociationResponse
    {
    }

    public class GetCustomerGroupsForProductAssociationRequest
    {
    }

    public class GetCustomerGroupsForProductAssociationResponse
    {
    }

    public class GetCustomerGroupsRequest
    {
    }

    public class GetCustomerGroupsResponse
    {
    }

    public class GetCustomersByGroupRequest
    {
    }

    public class GetCustomersByGroupResponse
    {
    }

    public class GetUnAssociatedCustomerGroupsByDepartmentRequest
    {
    }

    public class GetUnAssociatedCustomerGroupsByDepartmentResponse
    {
    }

    public class GetUnAssociatedCustomerGroupsByProductRequest
    {
    }

    public class GetUnAssociatedCustomerGroupsByProductResponse
    {
    }

    public class RemoveCustomerFromGroupRequest
    {
    }

    public class RemoveCustomerFromGroupResponse
    {
    }

    public class RemoveFromDepartmentRequest
    {
    }

    public class RemoveFromDepartmentResponse
    {
    }

    public class RemoveFromProductRequest
    {
    }

    public class RemoveFromProductResponse
    {
    }

    public class UpdateCustomerGroupDiscountRequest
    {
    }

    public class UpdateCustomerGroupDiscountResponse
    {
    }

    public class UpdateCustomerGroupRequest
    {
    }

    public class UpdateCustomerGroupResponse
    {
    }
}
