namespace Telravex.Acs.Services.Messages.Users
{
    public class AddRoleToUserRequest
    {
    }

    public class AddRoleToUserResponse
    {
    }

    public class AddUserToRolesRequest
    {
    }

    public class AddUserToRolesResponse
    {
    }

    public class AuthenticateCustomerRequest
    {
    }

    public class AuthenticateCustomerResponse
    {
    }

    public class ChangeSecretQuestionRequest
    {
    }

    public class ChangeSecretQuestionResponse
    {
    }

    public class CreatePropertyBagRequest
    {
    }

    public class CreatePropertyBagResponse
    {
    }

    public class CreateRoleRequest
    {
    }

    public class CreateRoleResponse
    {
    }

    public class DeleteRoleRequest
    {
    }

    public class DeleteRoleResponse
    {
    }

    public class GetAdminUserRolesRequest
    {
    }

    public class GetAdminUserRolesResponse
    {
    }

    public class GetAllCustomerUsersRequest
    {
    }

    public class GetAllCustomerUsersResponse
    {
    }

    public class GetAllRolesRequest
    {
    }

    public class GetAllRolesResponse
    {
    }

    public class GetCustomerByPropertyValueRequest
    {
    }

    public class GetCustomerByPropertyValueResponse
    {
    }

    public class GetSecretQuestionByUserNameRequest
    {
    }

    public class GetSecretQuestionByUserNameResponse
    {
    }

    public class GetUserRolesForAssociationRequest
    {
    }

    public class GetUserRolesForAssociationResponse
    {
    }

    public class GetUsersBySearchRequest
    {
    }

    public class GetUsersBySearchResponse
    {
    }

    public class ReadRolesForUserRequest
    {
    }

    public class ReadRolesForUserResponse
    {
    }

    public class RemoveRoleFromUserRequest
    {
    }

    public class RemoveRoleFromUserResponse
    {
    }

    public class RemoveUserFromRolesRequest
    {
    }

    public class RemoveUserFromRolesResponse
    {
    }

    public class ResetPasswordAsAdminRequest
    {
    }

    public class ResetPasswordRequest
    {
    }

    public class ResetPasswordResponse
    {
    }

    public class SetCustomerUserRequest
    {
    }

    public class SetCustomerUserResponse
    {
    }

    public class UpdateUserRolesRequest
    {
    }

    public class UpdateUserRolesResponse
    {
    }
}
