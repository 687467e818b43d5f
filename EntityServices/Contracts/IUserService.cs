/*
 * Declares the user operations, each taking one request message and returning one response message
 * from the Users messages namespace. They cover secret questions, password resets, looking up,
 * setting and authenticating customer users, roles and their assignment to users, and customer
 * properties.
 */
namespace Telravex.Acs.Services
{
    using Telravex.Acs.Services.Messages.Users;

    /// <summary>The operations of the UserService.</summary>
    public interface IUserService
    {
        GetSecretQuestionByUserNameResponse GetSecretQuestionByUserName(GetSecretQuestionByUserNameRequest request);

        ChangeSecretQuestionResponse ChangeSecretQuestion(ChangeSecretQuestionRequest request);

        ResetPasswordResponse ResetPassword(ResetPasswordRequest request);

        /// <summary>
        /// Answers with ResetPasswordResponse, the same response type that ResetPassword returns,
        /// though it takes its own request type.
        /// </summary>
        ResetPasswordResponse ResetPasswordAsAdmin(ResetPasswordAsAdminRequest request);

        GetAllCustomerUsersResponse GetAllCustomerUsers(GetAllCustomerUsersRequest request);

        GetUsersBySearchResponse GetUsersBySearch(GetUsersBySearchRequest request);

        SetCustomerUserResponse SetCustomerUser(SetCustomerUserRequest request);

        AuthenticateCustomerResponse AuthenticateCustomer(AuthenticateCustomerRequest request);

        /// <summary>
        /// Role assignment comes in two forms: AddRoleToUser and RemoveRoleFromUser here, and
        /// AddUserToRoles, RemoveUserFromRoles and UpdateUserRoles below, each with its own request
        /// type.
        /// </summary>
        AddRoleToUserResponse AddRoleToUser(AddRoleToUserRequest request);

        ReadRolesForUserResponse ReadRolesForUser(ReadRolesForUserRequest request);

        RemoveRoleFromUserResponse RemoveRoleFromUser(RemoveRoleFromUserRequest request);

        GetAllRolesResponse GetAllRoles(GetAllRolesRequest request);

        GetAdminUserRolesResponse GetAdminUserRoles(GetAdminUserRolesRequest request);

        CreateRoleResponse CreateRole(CreateRoleRequest request);

        DeleteRoleResponse DeleteRole(DeleteRoleRequest request);

        AddUserToRolesResponse AddUserToRoles(AddUserToRolesRequest request);

        RemoveUserFromRolesResponse RemoveUserFromRoles(RemoveUserFromRolesRequest request);

        GetUserRolesForAssociationResponse GetUserRolesForAssociation(GetUserRolesForAssociationRequest request);

        UpdateUserRolesResponse UpdateUserRoles(UpdateUserRolesRequest request);

        GetCustomerByPropertyValueResponse GetCustomerByPropertyValue(GetCustomerByPropertyValueRequest request);

        CreatePropertyBagResponse CreatePropertyBag(CreatePropertyBagRequest request);
    }
}
