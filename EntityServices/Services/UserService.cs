/*
 * Keeps user logins and the roles, customers and property rows tied to them. In this class
 * passwords and secret answers are stored only through Hash, which adds a fresh random salt to a
 * PBKDF2 digest, and are checked by Matches, which rederives the digest from the stored salt.
 * Every public call validates its request and opens its own AcsContext; lookups go through
 * FindUser, FindRole and FindCustomer, which turn a miss into a fault exception. Adding and
 * removing a user's roles go through ChangeRoles, which answers RolesOf; resets go through Reset,
 * which mails the new password before saving its hash.
 */
namespace Telravex.Acs.Services
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System.Security.Cryptography;
    using Microsoft.EntityFrameworkCore;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Faults;
    using Telravex.Acs.Services.Messages.Customers;
    using Telravex.Acs.Services.Messages.Users;

    /// <summary>
    /// Logins (password and secret answer kept as salted PBKDF2 hashes), their customers, secret questions and
    /// password resets by mail, roles, and the property bags of customers.
    /// </summary>
    public class UserService : IUserService
    {
        /// <summary>The token of the shop's PasswordResetMailBody that the new password replaces.</summary>
        public static readonly string TOKEN_NEW_PASSWORD = "[NewPassword]";

        /// <summary>
        /// Letters and digits without l, o, I, O, 0 and 1: 56 characters, so a 10-character
        /// password from Reset has 56^10 possible values.
        /// </summary>
        private const string PasswordCharacters = "abcdefghijkmnpqrstuvwxyzABCDEFGHJKLMNPQRSTUVWXYZ23456789";

        public GetSecretQuestionByUserNameResponse GetSecretQuestionByUserName(GetSecretQuestionByUserNameRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetSecretQuestionByUserNameRequest>(request, "GetSecretQuestionByUserNameRequest");
            using (AcsContext db = new AcsContext())
            {
                // The user is found by name first, so an unknown name faults as UserNotFound
                // before any question is read.
                return new GetSecretQuestionByUserNameResponse { SecretQuestion = ShopService.ChosenQuestion(db, FindUser(db, request.UserName)) };
            }
        }

        /// <summary>Gives the user another secret question and answer, where the password is right.</summary>
        public ChangeSecretQuestionResponse ChangeSecretQuestion(ChangeSecretQuestionRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<ChangeSecretQuestionRequest>(request, "ChangeSecretQuestionRequest");
            using (AcsContext db = new AcsContext())
            {
                User user = FindUser(db, request.UserName);
                // The password must match before anything changes; a wrong one faults with nothing
                // saved.
                CheckPassword(user, request.Password);
                user.SecretQuestionId = ShopService.FindSecretQuestion(db, request.SecretQuestionId).Id;
                // Hash draws a new salt, so the same answer stored twice gives different strings;
                // only Matches can compare them.
                user.SecretAnswerHash = Hash(request.SecretAnswer);
                db.SaveChanges();
                return new ChangeSecretQuestionResponse { User = user };
            }
        }

        public ResetPasswordResponse ResetPassword(ResetPasswordRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<ResetPasswordRequest>(request, "ResetPasswordRequest");
            using (AcsContext db = new AcsContext())
            {
                User user = FindUser(db, request.UserName);
                // Matches hashes the answer exactly as given, so case and spaces must agree; a
                // user with no stored answer always fails here.
                if (!Matches(request.SecretAnswer, user.SecretAnswerHash))
                {
                    throw FaultsAssembler.MakeUsersFaultException(UsersFault.FaultDetail.InvalidAnswer);
                }

                // request.ShopId chooses whose mail settings the reset uses; the user itself is
                // not tied to a shop here.
                return Reset(db, request.ShopId, user);
            }
        }

        public ResetPasswordResponse ResetPasswordAsAdmin(ResetPasswordAsAdminRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<ResetPasswordAsAdminRequest>(request, "ResetPasswordAsAdminRequest");
            using (AcsContext db = new AcsContext())
            {
                // No secret answer is asked for, and the user is found by id rather than by name.
                return Reset(db, request.ShopId, FindUser(db, request.UserId));
            }
        }

        /// <summary>The users of the shop's customers.</summary>
        public GetAllCustomerUsersResponse GetAllCustomerUsers(GetAllCustomerUsersRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetAllCustomerUsersRequest>(request, "GetAllCustomerUsersRequest");
            using (AcsContext db = new AcsContext())
            {
                // Filtering users by an Any over customers answers each user once, even one with
                // several customers in the shop.
                List<User> users = db.Users
                    .Where(u => db.Customers.Any(c => c.ShopId == request.ShopId && c.UserId == u.Id))
                    .OrderBy(u => u.UserName)
                    .ToList();
                return new GetAllCustomerUsersResponse { Users = users };
            }
        }

        public GetUsersBySearchResponse GetUsersBySearch(GetUsersBySearchRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetUsersBySearchRequest>(request, "GetUsersBySearchRequest");
            using (AcsContext db = new AcsContext())
            {
                // The term is not escaped, so % and _ inside it act as wildcards; an empty or null
                // term gives "%%", which matches every non-null user name.
                string pattern = "%" + request.SearchTerm + "%";
                List<User> users = db.Users
                    .Where(u => EF.Functions.Like(u.UserName, pattern) || EF.Functions.Like(u.Email, pattern))
                    .OrderBy(u => u.UserName)
                    .ToList();
                return new GetUsersBySearchResponse { Users = users };
            }
        }

        /// <summary>Creates the customer's user, or renames it and sets its password; its e-mail is the customer's.</summary>
        public SetCustomerUserResponse SetCustomerUser(SetCustomerUserRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<SetCustomerUserRequest>(request, "SetCustomerUserRequest");
            using (AcsContext db = new AcsContext())
            {
                Customer customer = CustomerService.FindCustomer(db, request.CustomerId);
                // A customer without a user gives 0, so the name check below excludes no one and,
                // unless a user has id 0, a new user is created.
                long userId = customer.UserId ?? 0;
                // Another user holding the name faults; the customer's own user may keep its name.
                if (db.Users.Any(u => u.UserName == request.UserName && u.Id != userId))
                {
                    throw FaultsAssembler.MakeUsersFaultException(UsersFault.FaultDetail.DuplicateUserName);
                }

                // A UserId pointing at no user also ends in a new user, whose id then replaces the
                // old one on the customer.
                User user = db.Users.FirstOrDefault(u => u.Id == userId);
                if (user == null)
                {
                    user = new User();
                    db.Users.Add(user);
                }

                user.UserName = request.UserName;
                // E-mail is always copied from the customer and the password always replaced, even
                // when only the name changes.
                user.Email = customer.Email;
                user.PasswordHash = Hash(request.Password);
                // The user is saved before its id is copied to the customer, and a second save
                // stores that link.
                db.SaveChanges();
                customer.UserId = user.Id;
                db.SaveChanges();
                return new SetCustomerUserResponse { User = user };
            }
        }

        /// <summary>The shop's customer whose user has the name; InvalidPassword where the password is wrong.</summary>
        public AuthenticateCustomerResponse AuthenticateCustomer(AuthenticateCustomerRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<AuthenticateCustomerRequest>(request, "AuthenticateCustomerRequest");
            using (AcsContext db = new AcsContext())
            {
                // An unknown name faults as UserNotFound and a wrong password as InvalidPassword
                // before the shop is looked at; a valid login with no customer in this shop ends
                // in CustomerNotFound.
                User user = FindUser(db, request.UserName);
                CheckPassword(user, request.Password);
                return new AuthenticateCustomerResponse { Customer = FindCustomer(db, c => c.ShopId == request.ShopId && c.UserId == user.Id) };
            }
        }

        public AddRoleToUserResponse AddRoleToUser(AddRoleToUserRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<AddRoleToUserRequest>(request, "AddRoleToUserRequest");
            using (AcsContext db = new AcsContext())
            {
                // One role added and none removed; ChangeRoles checks the user and the role and
                // skips a role the user already holds.
                return new AddRoleToUserResponse { Roles = ChangeRoles(db, request.UserId, new[] { request.RoleId }, new long[0]) };
            }
        }

        public ReadRolesForUserResponse ReadRolesForUser(ReadRolesForUserRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<ReadRolesForUserRequest>(request, "ReadRolesForUserRequest");
            using (AcsContext db = new AcsContext())
            {
                return new ReadRolesForUserResponse { Roles = RolesOf(db, FindUser(db, request.UserId).Id) };
            }
        }

        public RemoveRoleFromUserResponse RemoveRoleFromUser(RemoveRoleFromUserRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<RemoveRoleFromUserRequest>(request, "RemoveRoleFromUserRequest");
            using (AcsContext db = new AcsContext())
            {
                // Removing a role the user lacks changes nothing, but the role must exist.
                return new RemoveRoleFromUserResponse { Roles = ChangeRoles(db, request.UserId, new long[0], new[] { request.RoleId }) };
            }
        }

        public GetAllRolesResponse GetAllRoles(GetAllRolesRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetAllRolesRequest>(request, "GetAllRolesRequest");
            using (AcsContext db = new AcsContext())
            {
                return new GetAllRolesResponse { Roles = db.Roles.OrderBy(r => r.Name).ToList() };
            }
        }

        public GetAdminUserRolesResponse GetAdminUserRoles(GetAdminUserRolesRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetAdminUserRolesRequest>(request, "GetAdminUserRolesRequest");
            using (AcsContext db = new AcsContext())
            {
                User user = FindUser(db, request.UserName);
                // A user tied to a customer in any shop is answered as not found, so only users
                // without customers have their roles read here.
                if (db.Customers.Any(c => c.UserId == user.Id))
                {
                    throw FaultsAssembler.MakeUsersFaultException(UsersFault.FaultDetail.UserNotFound);
                }

                return new GetAdminUserRolesResponse { Roles = RolesOf(db, user.Id) };
            }
        }

        public CreateRoleResponse CreateRole(CreateRoleRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<CreateRoleRequest>(request, "CreateRoleRequest");
            using (AcsContext db = new AcsContext())
            {
                // Role names must be unique; a taken name faults before anything is added.
                if (db.Roles.Any(r => r.Name == request.Name))
                {
                    throw FaultsAssembler.MakeUsersFaultException(UsersFault.FaultDetail.DuplicateRoleName);
                }

                Role role = new Role { Name = request.Name };
                db.Roles.Add(role);
                db.SaveChanges();
                return new CreateRoleResponse { Role = role };
            }
        }

        /// <summary>Deletes the role with its links to users and sitemap entries.</summary>
        public DeleteRoleResponse DeleteRole(DeleteRoleRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<DeleteRoleRequest>(request, "DeleteRoleRequest");
            using (AcsContext db = new AcsContext())
            {
                Role role = FindRole(db, request.Id);
                // Links to users and sitemap entries go before the role, and all three removals
                // are stored by one SaveChanges.
                db.UserRoles.RemoveRange(db.UserRoles.Where(r => r.RoleId == role.Id));
                db.SitemapRoles.RemoveRange(db.SitemapRoles.Where(r => r.RoleId == role.Id));
                db.Roles.Remove(role);
                db.SaveChanges();
                return new DeleteRoleResponse();
            }
        }

        public AddUserToRolesResponse AddUserToRoles(AddUserToRolesRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<AddUserToRolesRequest>(request, "AddUserToRolesRequest");
            using (AcsContext db = new AcsContext())
            {
                return new AddUserToRolesResponse { Roles = ChangeRoles(db, request.UserId, request.RoleIds, new long[0]) };
            }
        }

        public RemoveUserFromRolesResponse RemoveUserFromRoles(RemoveUserFromRolesRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<RemoveUserFromRolesRequest>(request, "RemoveUserFromRolesRequest");
            using (AcsContext db = new AcsContext())
            {
                return new RemoveUserFromRolesResponse { Roles = ChangeRoles(db, request.UserId, new long[0], request.RoleIds) };
            }
        }

        public GetUserRolesForAssociationResponse GetUserRolesForAssociation(GetUserRolesForAssociationRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetUserRolesForAssociationRequest>(request, "GetUserRolesForAssociationRequest");
            using (AcsContext db = new AcsContext())
            {
                // Called only for its fault on an unknown user. The answer lists every role beside
                // the ids the user holds, so a caller can mark them.
                FindUser(db, request.UserId);
                return new GetUserRolesForAssociationResponse
                {
                    Roles = db.Roles.OrderBy(r => r.Name).ToList(),
                    AssociatedRoleIds = db.UserRoles.Where(r => r.UserId == request.UserId).Select(r => r.RoleId).ToList()
                };
            }
        }

        public UpdateUserRolesResponse UpdateUserRoles(UpdateUserRolesRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<UpdateUserRolesRequest>(request, "UpdateUserRolesRequest");
            using (AcsContext db = new AcsContext())
            {
                // The roles held but not requested are the ones to remove. Example: held 1, 2, 3
                // and requested 2, 4 give others 1, 3; ChangeRoles adds 4, keeps 2 and removes 1
                // and 3, leaving 2 and 4.
                List<long> others = db.UserRoles.Where(r => r.UserId == request.UserId && !request.RoleIds.Contains(r.RoleId)).Select(r => r.RoleId).ToList();
                return new UpdateUserRolesResponse { Roles = ChangeRoles(db, request.UserId, request.RoleIds, others) };
            }
        }

        public GetCustomerByPropertyValueResponse GetCustomerByPropertyValue(GetCustomerByPropertyValueRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetCustomerByPropertyValueRequest>(request, "GetCustomerByPropertyValueRequest");
            using (AcsContext db = new AcsContext())
            {
                // With no ordering, which customer answers when several in the shop share the
                // property is not fixed.
                Customer customer = FindCustomer(db, c => c.ShopId == request.ShopId
                    && db.CustomerProperties.Any(p => p.CustomerId == c.Id && p.Name == request.Name && p.Value == request.Value));
                return new GetCustomerByPropertyValueResponse { Customer = customer };
            }
        }

        public CreatePropertyBagResponse CreatePropertyBag(CreatePropertyBagRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<CreatePropertyBagRequest>(request, "CreatePropertyBagRequest");
            using (AcsContext db = new AcsContext())
            {
                // The lookup is only a check; no existing property of the same name is searched
                // for, so a customer may hold several with one name.
                CustomerService.FindCustomer(db, request.CustomerId);
                CustomerProperty property = new CustomerProperty { CustomerId = request.CustomerId, Name = request.Name, Value = request.Value };
                db.CustomerProperties.Add(property);
                db.SaveChanges();
                return new CreatePropertyBagResponse { CustomerProperty = property };
            }
        }

        internal static User FindUser(AcsContext db, long userId)
        {
            return Found(db.Users.FirstOrDefault(u => u.Id == userId));
        }

        internal static User FindUser(AcsContext db, string userName)
        {
            return Found(db.Users.FirstOrDefault(u => u.UserName == userName));
        }

        internal static Role FindRole(AcsContext db, long roleId)
        {
            Role role = db.Roles.FirstOrDefault(r => r.Id == roleId);
            if (role == null)
            {
                throw FaultsAssembler.MakeUsersFaultException(UsersFault.FaultDetail.RoleNotFound);
            }

            return role;
        }

        /// <summary>The first customer that matches; CustomerNotFound where none does.</summary>
        internal static Customer FindCustomer(AcsContext db, Expression<Func<Customer, bool>> match)
        {
            // match is an expression, so the filter runs inside the database query.
            Customer customer = db.Customers.FirstOrDefault(match);
            if (customer == null)
            {
                throw FaultsAssembler.MakeCustomersFaultException(CustomersFault.FaultDetail.CustomerNotFound);
            }

            return customer;
        }

        private static User Found(User user)
        {
            if (user == null)
            {
                throw FaultsAssembler.MakeUsersFaultException(UsersFault.FaultDetail.UserNotFound);
            }

            return user;
        }

        /// <summary>Gives the user the roles added and takes those removed; answers the roles the user has then.</summary>
        private static List<Role> ChangeRoles(AcsContext db, long userId, IEnumerable<long> added, IEnumerable<long> removed)
        {
            FindUser(db, userId);
            // Every id in either list must exist, repeats counted once. Example: added 1, 1, 2
            // with removed 3 give ids 1, 2, 3, and all three must be found.
            List<long> roleIds = added.Concat(removed).Distinct().ToList();
            if (db.Roles.Count(r => roleIds.Contains(r.Id)) != roleIds.Count)
            {
                throw FaultsAssembler.MakeUsersFaultException(UsersFault.FaultDetail.RoleNotFound);
            }

            List<long> held = db.UserRoles.Where(r => r.UserId == userId).Select(r => r.RoleId).ToList();
            // Except drops roles already held and repeats within added, so no link is made twice.
            db.UserRoles.AddRange(added.Except(held).Select(id => new UserRole { UserId = userId, RoleId = id }));
            // Removing a role the user does not hold finds no row and does nothing.
            db.UserRoles.RemoveRange(db.UserRoles.Where(r => r.UserId == userId && removed.Contains(r.RoleId)));
            db.SaveChanges();
            return RolesOf(db, userId);
        }

        private static List<Role> RolesOf(AcsContext db, long userId)
        {
            // Ordered by name, as every role list this class answers is.
            return db.Roles.Where(r => db.UserRoles.Any(u => u.UserId == userId && u.RoleId == r.Id)).OrderBy(r => r.Name).ToList();
        }

        /// <summary>Mails the user a new generated password from the shop's PasswordResetMailSubject and Body, then keeps its hash.</summary>
        private static ResetPasswordResponse Reset(AcsContext db, long shopId, User user)
        {
            // RandomNumberGenerator.GetString picks each of the 10 characters from
            // PasswordCharacters with a cryptographic generator.
            string password = RandomNumberGenerator.GetString(PasswordCharacters, 10);
            string body = ShopMail.Setting(db, shopId, "PasswordResetMailBody").Replace(TOKEN_NEW_PASSWORD, password);
            // The mail is sent before the hash is saved, so if sending throws, the old password
            // stays in force. Replace swaps every occurrence of the token; a body without it mails
            // no password, though the response still carries it.
            ShopMail.Send(db, shopId, user.Email, ShopMail.Setting(db, shopId, "PasswordResetMailSubject"), body);
            user.PasswordHash = Hash(password);
            db.SaveChanges();
            return new ResetPasswordResponse { NewPassword = password };
        }

        private static void CheckPassword(User user, string password)
        {
            // A user with no stored password hash never matches.
            if (!Matches(password, user.PasswordHash))
            {
                throw FaultsAssembler.MakeUsersFaultException(UsersFault.FaultDetail.InvalidPassword);
            }
        }

        /// <summary>A random salt and the PBKDF2 hash of the secret with it, both in base 64: "salt:hash".</summary>
        private static string Hash(string secret)
        {
            // 16 bytes of salt and 32 derived bytes give base-64 strings of 24 and 44 characters,
            // so the stored value is 69 characters long.
            byte[] salt = RandomNumberGenerator.GetBytes(16);
            return Convert.ToBase64String(salt) + ":" + Convert.ToBase64String(Derive(secret, salt));
        }

        private static bool Matches(string secret, string hash)
        {
            if (hash == null)
            {
                return false;
            }

            // Base 64 has no colon, so a value from Hash splits into salt and digest; the digest
            // is rederived with the stored salt and compared in time that does not depend on where
            // the bytes differ.
            string[] parts = hash.Split(':');
            return CryptographicOperations.FixedTimeEquals(Derive(secret, Convert.FromBase64String(parts[0])), Convert.FromBase64String(parts[1]));
        }

        private static byte[] Derive(string secret, byte[] salt)
        {
            // PBKDF2 with HMAC-SHA256, 100000 iterations and 32 bytes, the string encoded as
            // UTF-8; changing any of these stops stored hashes from matching.
            return Rfc2898DeriveBytes.Pbkdf2(secret, salt, 100000, HashAlgorithmName.SHA256, 32);
        }
    }
}
