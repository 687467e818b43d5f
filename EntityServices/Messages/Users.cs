namespace Telravex.Acs.Services.Messages.Users
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using Telravex.Acs.Dal;

    public class AddRoleToUserRequest
    {
        public long UserId { get; set; }

        public long RoleId { get; set; }
    }

    /// <summary>The roles of the user.</summary>
    public class AddRoleToUserResponse
    {
        public List<Role> Roles { get; set; }
    }

    public class AddUserToRolesRequest
    {
        public long UserId { get; set; }

        [Required]
        public List<long> RoleIds { get; set; }
    }

    /// <summary>The roles of the user.</summary>
    public class AddUserToRolesResponse
    {
        public List<Role> Roles { get; set; }
    }

    public class AuthenticateCustomerRequest
    {
        public long ShopId { get; set; }

        [Required]
        public string UserName { get; set; }

        [Required]
        public string Password { get; set; }
    }

    /// <summary>The customer of the shop whose user has the name and password given.</summary>
    public class AuthenticateCustomerResponse
    {
        public Customer Customer { get; set; }
    }

    public class ChangeSecretQuestionRequest
    {
        [Required]
        public string UserName { get; set; }

        [Required]
        public string Password { get; set; }

        public long SecretQuestionId { get; set; }

        [Required]
        public string SecretAnswer { get; set; }
    }

    public class ChangeSecretQuestionResponse
    {
        public User User { get; set; }
    }

    /// <summary>Keeps a named value for a customer.</summary>
    public class CreatePropertyBagRequest
    {
        public long CustomerId { get; set; }

        [Required]
        public string Name { get; set; }

        public string Value { get; set; }
    }

    public class CreatePropertyBagResponse
    {
        public CustomerProperty CustomerProperty { get; set; }
    }

    public class CreateRoleRequest
    {
        [Required]
        public string Name { get; set; }
    }

    public class CreateRoleResponse
    {
        public Role Role { get; set; }
    }

    public class DeleteRoleRequest
    {
        public long Id { get; set; }
    }

    public class DeleteRoleResponse
    {
    }

    /// <summary>The roles of the administrator (a user of no customer) of this name.</summary>
    public class GetAdminUserRolesRequest
    {
        [Required]
        public string UserName { get; set; }
    }

    public class GetAdminUserRolesResponse
    {
        public List<Role> Roles { get; set; }
    }

    public class GetAllCustomerUsersRequest
    {
        public long ShopId { get; set; }
    }

    public class GetAllCustomerUsersResponse
    {
        public List<User> Users { get; set; }
    }

    public class GetAllRolesRequest
    {
    }

    public class GetAllRolesResponse
    {
        public List<Role> Roles { get; set; }
    }

    /// <summary>The customer of the shop that keeps this value under this name.</summary>
    public class GetCustomerByPropertyValueRequest
    {
        public long ShopId { get; set; }

        [Required]
        public string Name { get; set; }

        [Required]
        public string Value { get; set; }
    }

    public class GetCustomerByPropertyValueResponse
    {
        public Customer Customer { get; set; }
    }

    public class GetSecretQuestionByUserNameRequest
    {
        [Required]
        public string UserName { get; set; }
    }

    /// <summary>The secret question the user chose, if any.</summary>
    public class GetSecretQuestionByUserNameResponse
    {
        public SecretQuestion SecretQuestion { get; set; }
    }

    public class GetUserRolesForAssociationRequest
    {
        public long UserId { get; set; }
    }

    /// <summary>Every role, and the ids of those the user has.</summary>
    public class GetUserRolesForAssociationResponse
    {
        public List<Role> Roles { get; set; }

        public List<long> AssociatedRoleIds { get; set; }
    }

    /// <summary>The users whose name or email holds the search term.</summary>
    public class GetUsersBySearchRequest
    {
        [Required]
        public string SearchTerm { get; set; }
    }

    public class GetUsersBySearchResponse
    {
        public List<User> Users { get; set; }
    }

    public class ReadRolesForUserRequest
    {
        public long UserId { get; set; }
    }

    public class ReadRolesForUserResponse
    {
        public List<Role> Roles { get; set; }
    }

    public class RemoveRoleFromUserRequest
    {
        public long UserId { get; set; }

        public long RoleId { get; set; }
    }

    /// <summary>The roles the user keeps.</summary>
    public class RemoveRoleFromUserResponse
    {
        public List<Role> Roles { get; set; }
    }

    public class RemoveUserFromRolesRequest
    {
        public long UserId { get; set; }

        [Required]
        public List<long> RoleIds { get; set; }
    }

    /// <summary>The roles the user keeps.</summary>
    public class RemoveUserFromRolesResponse
    {
        public List<Role> Roles { get; set; }
    }

    /// <summary>Gives the user a new password and mails it with the shop's mail settings.</summary>
    public class ResetPasswordAsAdminRequest
    {
        public long ShopId { get; set; }

        public long UserId { get; set; }
    }

    /// <summary>Gives the user a new password, where the answer to the secret question is right, and mails it.</summary>
    public class ResetPasswordRequest
    {
        public long ShopId { get; set; }

        [Required]
        public string UserName { get; set; }

        [Required]
        public string SecretAnswer { get; set; }
    }

    /// <summary>The new password, as mailed.</summary>
    public class ResetPasswordResponse
    {
        public string NewPassword { get; set; }
    }

    /// <summary>Gives a customer a login.</summary>
    public class SetCustomerUserRequest
    {
        public long CustomerId { get; set; }

        [Required]
        public string UserName { get; set; }

        [Required]
        public string Password { get; set; }
    }

    public class SetCustomerUserResponse
    {
        public User User { get; set; }
    }

    /// <summary>Gives the user exactly these roles.</summary>
    public class UpdateUserRolesRequest
    {
        public long UserId { get; set; }

        [Required]
        public List<long> RoleIds { get; set; }
    }

    public class UpdateUserRolesResponse
    {
        public List<Role> Roles { get; set; }
    }
}
