/*
 * Exercises the user service against a fresh database per test, seeding one active shop with a
 * customer named ann whose login the tests create as needed. The tests cover customer logins and
 * authentication, secret-question resets that mail a new password through a local SMTP server,
 * role assignment and deletion for a directly inserted admin user, and finding a customer by a
 * property bag value. Helpers fix shared values: every login gets password secret1, and
 * authentication and reset always act on user name ann in the North shop, so a test must first
 * give ann that user name.
 */
namespace Telravex.Acs.Services.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net;
    using System.ServiceModel;
    using netDumbster.smtp;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Messages;
    using Telravex.Acs.Services.Messages.Customers;
    using Telravex.Acs.Services.Messages.Users;
    using Xunit;

    public class UserServiceTests : TestDatabase
    {
        /// <summary>
        /// Each test gets a new instance, so the accessor-wrapped service and the database file are
        /// fresh per test.
        /// </summary>
        private readonly UserService_Accessor users = UserService_Accessor.AttachShadow(new UserService());
        private readonly Shop shop;
        /// <summary>
        /// The customer that Authenticate and Reset reach through the user name ann.
        /// </summary>
        private readonly Customer ann;

        public UserServiceTests()
        {
            shop = Insert(new Shop { Name = "North", Active = true });
            ann = Insert(new Customer { ShopId = shop.Id, Email = "ann@n.test" });
        }

        [Fact]
        public void SetCustomerUserGivesALoginThatAuthenticates()
        {
            Customer bob = Insert(new Customer { ShopId = shop.Id, Email = "bob@n.test" });
            // A login in a second shop, which must not appear in North's user list.
            Login(Insert(new Customer { ShopId = Insert(new Shop { Name = "South" }).Id, Email = "cy@s.test" }), "cy");
            User user = Login(ann, "ann");
            Login(bob, "bob");

            // The stored hash must not contain the plain password.
            Assert.DoesNotContain("secret1", user.PasswordHash);
            Assert.Equal(ann.Id, Authenticate("secret1").Id);
            Assert.Equal(UsersFault.FaultDetail.InvalidPassword, Fault(() => Authenticate("wrong")));
            // Only the two North logins are listed, ann then bob.
            Assert.Equal(new[] { "ann", "bob" }, users.GetAllCustomerUsers(new GetAllCustomerUsersRequest { ShopId = shop.Id }).Users.Select(u => u.UserName));
            Assert.Equal(new[] { "bob" }, users.GetUsersBySearch(new GetUsersBySearchRequest { SearchTerm = "BOB@" }).Users.Select(u => u.UserName));
            // Giving a new name to a customer that already has a login keeps the same user id
            // rather than adding a user.
            Assert.Equal(user.Id, Login(ann, "annie").Id);
            // bob cannot take annie now that ann holds it.
            Assert.Equal(UsersFault.FaultDetail.DuplicateUserName, Fault(() => Login(bob, "annie")));
            // A missing password fails validation with one error naming Password.
            Assert.Contains("Password", Assert.Throws<FaultException<ValidationFault>>(() => users.SetCustomerUser(new SetCustomerUserRequest { CustomerId = ann.Id, UserName = "ann" })).Detail.Errors.Single());
        }

        [Fact]
        public void ResetPasswordChecksTheAnswerAndMailsANewOne()
        {
            SecretQuestion question = Insert(new SecretQuestion { ShopId = shop.Id, Question = "Pet?" });
            User user = Login(ann, "ann");
            // Changing the question needs the current password, secret1 from Login.
            users.ChangeSecretQuestion(new ChangeSecretQuestionRequest { UserName = "ann", Password = "secret1", SecretQuestionId = question.Id, SecretAnswer = "Rex" });
            Assert.Equal("Pet?", users.GetSecretQuestionByUserName(new GetSecretQuestionByUserNameRequest { UserName = "ann" }).SecretQuestion.Question);
            Assert.Equal(UsersFault.FaultDetail.InvalidAnswer, Fault(() => Reset("Max")));
            Assert.Equal(UsersFault.FaultDetail.UserNotFound, Fault(() => users.GetSecretQuestionByUserName(new GetSecretQuestionByUserNameRequest { UserName = "nobody" })));

            // The settings add a subject and a body template holding the new-password token; the
            // body check below shows the token is replaced by the generated password.
            using (SimpleSmtpServer smtp = Smtp(shop.Id, "PasswordResetMailSubject", "New password", "PasswordResetMailBody", "Yours: " + UserService_Accessor.TOKEN_NEW_PASSWORD))
            {
                string password = Reset("Rex");
                // Exactly one mail, sent to ann's customer email.
                SmtpMessage mail = Assert.Single(smtp.ReceivedEmail);
                Assert.Equal("ann@n.test", mail.ToAddresses.Single().Address);
                Assert.Equal("Yours: " + password, mail.MessageParts[0].BodyData.Trim());
                // The mailed password now authenticates, so the reset replaced the old one.
                Assert.Equal(ann.Id, Authenticate(password).Id);

                // The admin reset needs no answer, sends a second mail, and its password
                // authenticates too.
                password = users.ResetPasswordAsAdmin(new ResetPasswordAsAdminRequest { ShopId = shop.Id, UserId = user.Id }).NewPassword;
                Assert.Equal(2, smtp.ReceivedEmailCount);
                Assert.Equal(ann.Id, Authenticate(password).Id);
            }
        }

        [Fact]
        public void RolesAreCreatedGivenTakenAndDeleted()
        {
            // Inserted directly with no customer, which makes this the user GetAdminUserRoles can
            // find.
            long id = Insert(new User { UserName = "root" }).Id;
            long admin = Role("Admin");
            long editor = Role("Editor");
            long viewer = Role("Viewer");

            users.AddRoleToUser(new AddRoleToUserRequest { UserId = id, RoleId = admin });
            // The response lists every role of the user, not just those added, ordered Admin,
            // Editor, Viewer.
            Assert.Equal(new[] { "Admin", "Editor", "Viewer" }, Names(users.AddUserToRoles(new AddUserToRolesRequest { UserId = id, RoleIds = new List<long> { editor, viewer } }).Roles));
            Assert.Equal(new[] { "Editor", "Viewer" }, Names(users.RemoveRoleFromUser(new RemoveRoleFromUserRequest { UserId = id, RoleId = admin }).Roles));
            Assert.Equal(new[] { "Viewer" }, Names(users.RemoveUserFromRoles(new RemoveUserFromRolesRequest { UserId = id, RoleIds = new List<long> { editor } }).Roles));
            // Update replaces the whole set: Viewer is dropped and Admin comes back.
            users.UpdateUserRoles(new UpdateUserRolesRequest { UserId = id, RoleIds = new List<long> { admin, editor } });
            Assert.Equal(new[] { "Admin", "Editor" }, Names(users.ReadRolesForUser(new ReadRolesForUserRequest { UserId = id }).Roles));
            // Lists all three roles, with the ids of the user's two roles marked as associated.
            GetUserRolesForAssociationResponse marked = users.GetUserRolesForAssociation(new GetUserRolesForAssociationRequest { UserId = id });
            Assert.Equal(3, marked.Roles.Count);
            Assert.Equal(new[] { admin, editor }, marked.AssociatedRoleIds.OrderBy(r => r));

            // Deleting a role also takes it from the user, as the admin roles read then shows
            // Editor only.
            users.DeleteRole(new DeleteRoleRequest { Id = admin });
            Assert.Equal(new[] { "Editor", "Viewer" }, Names(users.GetAllRoles(new GetAllRolesRequest()).Roles));
            Assert.Equal(new[] { "Editor" }, Names(users.GetAdminUserRoles(new GetAdminUserRolesRequest { UserName = "root" }).Roles));
            // A deleted role id is reported as not found when assigned again.
            Assert.Equal(UsersFault.FaultDetail.RoleNotFound, Fault(() => users.AddRoleToUser(new AddRoleToUserRequest { UserId = id, RoleId = admin })));
            // Role names must be unique, and Editor still exists.
            Assert.Equal(UsersFault.FaultDetail.DuplicateRoleName, Fault(() => Role("Editor")));
            Login(ann, "ann");
            // A customer login is not found as an admin user, even though the name ann exists.
            Assert.Equal(UsersFault.FaultDetail.UserNotFound, Fault(() => users.GetAdminUserRoles(new GetAdminUserRolesRequest { UserName = "ann" })));
        }

        [Fact]
        public void APropertyBagValueFindsItsCustomer()
        {
            // Stores one named value for ann that the lookup below matches by shop, name and
            // value.
            users.CreatePropertyBag(new CreatePropertyBagRequest { CustomerId = ann.Id, Name = "Card", Value = "1234" });

            Assert.Equal(ann.Id, users.GetCustomerByPropertyValue(new GetCustomerByPropertyValueRequest { ShopId = shop.Id, Name = "Card", Value = "1234" }).Customer.Id);
            // A value with no match throws a customer fault, not a user fault.
            Assert.Throws<FaultException<CustomersFault>>(() => users.GetCustomerByPropertyValue(new GetCustomerByPropertyValueRequest { ShopId = shop.Id, Name = "Card", Value = "9" }));
        }

        /// <summary>
        /// Asserts the call throws a user fault and returns its error code for the caller to
        /// compare.
        /// </summary>
        private static UsersFault.FaultDetail Fault(Action call)
        {
            return Assert.Throws<FaultException<UsersFault>>(call).Detail.Error;
        }

        /// <summary>
        /// Keeps the order returned, so the assertions also check ordering.
        /// </summary>
        private static IEnumerable<string> Names(List<Role> roles)
        {
            return roles.Select(r => r.Name);
        }

        /// <summary>
        /// Creates or renames the customer's login, always with password secret1.
        /// </summary>
        private User Login(Customer customer, string userName)
        {
            return users.SetCustomerUser(new SetCustomerUserRequest { CustomerId = customer.Id, UserName = userName, Password = "secret1" }).User;
        }

        /// <summary>
        /// Authenticates as ann in the North shop; it only works while ann's login is named ann.
        /// </summary>
        private Customer Authenticate(string password)
        {
            return users.AuthenticateCustomer(new AuthenticateCustomerRequest { ShopId = shop.Id, UserName = "ann", Password = password }).Customer;
        }

        /// <summary>
        /// Resets ann's password by secret answer and returns the password the service generated.
        /// </summary>
        private string Reset(string answer)
        {
            return users.ResetPassword(new ResetPasswordRequest { ShopId = shop.Id, UserName = "ann", SecretAnswer = answer }).NewPassword;
        }

        private long Role(string name)
        {
            return users.CreateRole(new CreateRoleRequest { Name = name }).Role.Id;
        }
    }
}
