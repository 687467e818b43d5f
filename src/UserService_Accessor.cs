/*
 * Lets test code reach the members of the UserService type through IUserService by reflection,
 * including one static field. A static constructor resolves the type once into m_privateType, and
 * all instances share it. Instance methods go through the PrivateObject held in the inherited
 * m_privateObject, supplied to the constructor or built by AttachShadow around an existing object.
 * Each method pairs its argument with its declared type in two one-element arrays and passes them,
 * with the member name, to Invoke. It then casts the returned object to its own return type. The
 * static TOKEN_NEW_PASSWORD property reads through m_privateType alone and needs no instance.
 */
namespace Telravex.Acs.Services {
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using Telravex.Acs.Services.Messages.Users;

    [ShadowingAttribute("Telravex.Acs.Services.UserService")]
    public class UserService_Accessor : BaseShadow, IUserService {
        /// <summary>
        /// Shared by every instance and by the static property below. It is assigned only in the
        /// static constructor.
        /// </summary>
        protected static PrivateType m_privateType;

        static UserService_Accessor() {
            // If the assembly or type name no longer resolves, the error surfaces as
            // TypeInitializationException on first use. That includes reading TOKEN_NEW_PASSWORD
            // before any instance exists.
            m_privateType = new PrivateType("Telravex.Acs.EntityServices, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Telravex.Acs.Services.UserService");
        }

        public static PrivateType ShadowedType {
            get {
                return m_privateType;
            }
        }

        /// <summary>
        /// The PrivateObject passed in becomes m_privateObject, which every instance method here
        /// calls through.
        /// </summary>
        public UserService_Accessor(PrivateObject privateObject) :
            base(privateObject) {
        }

        static public UserService_Accessor AttachShadow(object target) {
            // Builds the wrapper from the shared type and the given object. Calls on the result
            // therefore act on that object's own state.
            return new UserService_Accessor(new PrivateObject(target, m_privateType));
        }

        [ShadowingAttribute("GetSecretQuestionByUserName@1")]
        public GetSecretQuestionByUserNameResponse GetSecretQuestionByUserName(GetSecretQuestionByUserNameRequest request) {
            // Argument types and values are kept in separate arrays of equal length. Index 0 in
            // both refers to the single request.
            Type[] argumentTypes = new Type[1];
            Object[] parameters = new Object[1];
            argumentTypes[0] = typeof(GetSecretQuestionByUserNameRequest);
            parameters[0] = request;

            return ((GetSecretQuestionByUserNameResponse)(this.m_privateObject.Invoke("GetSecretQuestionByUserName", argumentTypes, parameters)));
        }

        [ShadowingAttribute("ChangeSecretQuestion@1")]
        public ChangeSecretQuestionResponse ChangeSecretQuestion(ChangeSecretQuestionRequest request) {
            Type[] argumentTypes = new Type[1];
            Object[] parameters = new Object[1];
            argumentTypes[0] = typeof(ChangeSecretQuestionRequest);
            parameters[0] = request;

            return ((ChangeSecretQuestionResponse)(this.m_privateObject.Invoke("ChangeSecretQuestion", argumentTypes, parameters)));
        }

        [ShadowingAttribute("ResetPassword@1")]
        public ResetPasswordResponse ResetPassword(ResetPasswordRequest request) {
            Type[] argumentTypes = new Type[1];
            Object[] parameters = new Object[1];
            argumentTypes[0] = typeof(ResetPasswordRequest);
            parameters[0] = request;

            return ((ResetPasswordResponse)(this.m_privateObject.Invoke("ResetPassword", argumentTypes, parameters)));
        }

        /// <summary>
        /// This takes its own request type but shares ResetPasswordResponse with ResetPassword. The
        /// cast is therefore the same in both, while the request type in the type array keeps the
        /// lookups apart.
        /// </summary>
        [ShadowingAttribute("ResetPasswordAsAdmin@1")]
        public ResetPasswordResponse ResetPasswordAsAdmin(ResetPasswordAsAdminRequest request) {
            Type[] argumentTypes = new Type[1];
            Object[] parameters = new Object[1];
            argumentTypes[0] = typeof(ResetPasswordAsAdminRequest);
            parameters[0] = request;

            return ((ResetPasswordResponse)(this.m_privateObject.Invoke("ResetPasswordAsAdmin", argumentTypes, parameters)));
        }

        /// <summary>
        /// A property shadow, so the attribute carries the bare field name with no @ count, unlike
        /// the methods.
        /// </summary>
        [ShadowingAttribute("TOKEN_NEW_PASSWORD")]
        public static string TOKEN_NEW_PASSWORD {
            get {
                // Reads the static field by name through the shared PrivateType on every access,
                // without touching any wrapped object. A null field value comes back as null, and
                // a non-string value throws InvalidCastException.
                return ((string)(m_privateType.GetStaticField("TOKEN_NEW_PASSWORD")));
            }
        }

        /// <summary>
        /// Like the other members, this passes the request through unchanged. Any filtering or
        /// validation happens in the shadowed member, not here.
        /// </summary>
        [ShadowingAttribute("GetAllCustomerUsers@1")]
        public GetAllCustomerUsersResponse GetAllCustomerUsers(GetAllCustomerUsersRequest request) {
            Type[] argumentTypes = new Type[1];
            Object[] parameters = new Object[1];
            argumentTypes[0] = typeof(GetAllCustomerUsersRequest);
            parameters[0] = request;

            return ((GetAllCustomerUsersResponse)(this.m_privateObject.Invoke("GetAllCustomerUsers", argumentTypes, parameters)));
        }

        [ShadowingAttribute("GetUsersBySearch@1")]
        public GetUsersBySearchResponse GetUsersBySearch(GetUsersBySearchRequest request) {
            Type[] argumentTypes = new Type[1];
            Object[] parameters = new Object[1];
            argumentTypes[0] = typeof(GetUsersBySearchRequest);
            parameters[0] = request;

            return ((GetUsersBySearchResponse)(this.m_privateObject.Invoke("GetUsersBySearch", argumentTypes, parameters)));
        }

        [ShadowingAttribute("SetCustomerUser@1")]
        public SetCustomerUserResponse SetCustomerUser(SetCustomerUserRequest request) {
            Type[] argumentTypes = new Type[1];
            Object[] parameters = new Object[1];
            argumentTypes[0] = typeof(SetCustomerUserRequest);
            parameters[0] = request;

            return ((SetCustomerUserResponse)(this.m_privateObject.Invoke("SetCustomerUser", argumentTypes, parameters)));
        }

        /// <summary>
        /// The response object is whatever the shadowed member builds. The cast adds no check
        /// beyond its type.
        /// </summary>
        [ShadowingAttribute("AuthenticateCustomer@1")]
        public AuthenticateCustomerResponse AuthenticateCustomer(AuthenticateCustomerRequest request) {
            Type[] argumentTypes = new Type[1];
            Object[] parameters = new Object[1];
            argumentTypes[0] = typeof(AuthenticateCustomerRequest);
            parameters[0] = request;

            return ((AuthenticateCustomerResponse)(this.m_privateObject.Invoke("AuthenticateCustomer", argumentTypes, parameters)));
        }

        /// <summary>
        /// AddRoleToUser and RemoveRoleFromUser, like AddUserToRoles and RemoveUserFromRoles
        /// further down, differ in name and in request and response types. A call that mixes one
        /// member's name with another's request type finds no matching member.
        /// </summary>
        [ShadowingAttribute("AddRoleToUser@1")]
        public AddRoleToUserResponse AddRoleToUser(AddRoleToUserRequest request) {
            Type[] argumentTypes = new Type[1];
            Object[] parameters = new Object[1];
            argumentTypes[0] = typeof(AddRoleToUserRequest);
            parameters[0] = request;

            return ((AddRoleToUserResponse)(this.m_privateObject.Invoke("AddRoleToUser", argumentTypes, parameters)));
        }

        [ShadowingAttribute("ReadRolesForUser@1")]
        public ReadRolesForUserResponse ReadRolesForUser(ReadRolesForUserRequest request) {
            Type[] argumentTypes = new Type[1];
            Object[] parameters = new Object[1];
            argumentTypes[0] = typeof(ReadRolesForUserRequest);
            parameters[0] = request;

            return ((ReadRolesForUserResponse)(this.m_privateObject.Invoke("ReadRolesForUser", argumentTypes, parameters)));
        }

        [ShadowingAttribute("RemoveRoleFromUser@1")]
        public RemoveRoleFromUserResponse RemoveRoleFromUser(RemoveRoleFromUserRequest request) {
            Type[] argumentTypes = new Type[1];
            Object[] parameters = new Object[1];
            argumentTypes[0] = typeof(RemoveRoleFromUserRequest);
            parameters[0] = request;

            return ((RemoveRoleFromUserResponse)(this.m_privateObject.Invoke("RemoveRoleFromUser", argumentTypes, parameters)));
        }

        /// <summary>
        /// Invoke resolves the member by name and by the single declared request type. The request
        /// may be null; it is placed in the array as is.
        /// </summary>
        [ShadowingAttribute("GetAllRoles@1")]
        public GetAllRolesResponse GetAllRoles(GetAllRolesRequest request) {
            Type[] argumentTypes = new Type[1];
            Object[] parameters = new Object[1];
            argumentTypes[0] = typeof(GetAllRolesRequest);
            parameters[0] = request;

            return ((GetAllRolesResponse)(this.m_privateObject.Invoke("GetAllRoles", argumentTypes, parameters)));
        }

        [ShadowingAttribute("GetAdminUserRoles@1")]
        public GetAdminUserRolesResponse GetAdminUserRoles(GetAdminUserRolesRequest request) {
            Type[] argumentTypes = new Type[1];
            Object[] parameters = new Object[1];
            argumentTypes[0] = typeof(GetAdminUserRolesRequest);
            parameters[0] = request;

            return ((GetAdminUserRolesResponse)(this.m_privateObject.Invoke("GetAdminUserRoles", argumentTypes, parameters)));
        }

        [ShadowingAttribute("CreateRole@1")]
        public CreateRoleResponse CreateRole(CreateRoleRequest request) {
            Type[] argumentTypes = new Type[1];
            Object[] parameters = new Object[1];
            argumentTypes[0] = typeof(CreateRoleRequest);
            parameters[0] = request;

            return ((CreateRoleResponse)(this.m_privateObject.Invoke("CreateRole", argumentTypes, parameters)));
        }

        [ShadowingAttribute("DeleteRole@1")]
        public DeleteRoleResponse DeleteRole(DeleteRoleRequest request) {
            Type[] argumentTypes = new Type[1];
            Object[] parameters = new Object[1];
            argumentTypes[0] = typeof(DeleteRoleRequest);
            parameters[0] = request;

            return ((DeleteRoleResponse)(this.m_privateObject.Invoke("DeleteRole", argumentTypes, parameters)));
        }

        /// <summary>
        /// This is the plural counterpart to AddRoleToUser and has its own request type. Editing
        /// one of the pair does not change the other's lookup.
        /// </summary>
        [ShadowingAttribute("AddUserToRoles@1")]
        public AddUserToRolesResponse AddUserToRoles(AddUserToRolesRequest request) {
            Type[] argumentTypes = new Type[1];
            Object[] parameters = new Object[1];
            argumentTypes[0] = typeof(AddUserToRolesRequest);
            parameters[0] = request;

            return ((AddUserToRolesResponse)(this.m_privateObject.Invoke("AddUserToRoles", argumentTypes, parameters)));
        }

        [ShadowingAttribute("RemoveUserFromRoles@1")]
        public RemoveUserFromRolesResponse RemoveUserFromRoles(RemoveUserFromRolesRequest request) {
            Type[] argumentTypes = new Type[1];
            Object[] parameters = new Object[1];
            argumentTypes[0] = typeof(RemoveUserFromRolesRequest);
            parameters[0] = request;

            return ((RemoveUserFromRolesResponse)(this.m_privateObject.Invoke("RemoveUserFromRoles", argumentTypes, parameters)));
        }

        [ShadowingAttribute("GetUserRolesForAssociation@1")]
        public GetUserRolesForAssociationResponse GetUserRolesForAssociation(GetUserRolesForAssociationRequest request) {
            Type[] argumentTypes = new Type[1];
            Object[] parameters = new Object[1];
            argumentTypes[0] = typeof(GetUserRolesForAssociationRequest);
            parameters[0] = request;

            return ((GetUserRolesForAssociationResponse)(this.m_privateObject.Invoke("GetUserRolesForAssociation", argumentTypes, parameters)));
        }

        /// <summary>
        /// Returns the cast result directly. A null from the shadowed member reaches the caller as
        /// null.
        /// </summary>
        [ShadowingAttribute("UpdateUserRoles@1")]
        public UpdateUserRolesResponse UpdateUserRoles(UpdateUserRolesRequest request) {
            Type[] argumentTypes = new Type[1];
            Object[] parameters = new Object[1];
            argumentTypes[0] = typeof(UpdateUserRolesRequest);
            parameters[0] = request;

            return ((UpdateUserRolesResponse)(this.m_privateObject.Invoke("UpdateUserRoles", argumentTypes, parameters)));
        }

        [ShadowingAttribute("GetCustomerByPropertyValue@1")]
        public GetCustomerByPropertyValueResponse GetCustomerByPropertyValue(GetCustomerByPropertyValueRequest request) {
            Type[] argumentTypes = new Type[1];
            Object[] parameters = new Object[1];
            argumentTypes[0] = typeof(GetCustomerByPropertyValueRequest);
            parameters[0] = request;

            return ((GetCustomerByPropertyValueResponse)(this.m_privateObject.Invoke("GetCustomerByPropertyValue", argumentTypes, parameters)));
        }

        /// <summary>
        /// Follows the same pattern as every instance method here: a typeof entry, the argument, a
        /// name-based Invoke and a cast to CreatePropertyBagResponse.
        /// </summary>
        [ShadowingAttribute("CreatePropertyBag@1")]
        public CreatePropertyBagResponse CreatePropertyBag(CreatePropertyBagRequest request) {
            Type[] argumentTypes = new Type[1];
            Object[] parameters = new Object[1];
            argumentTypes[0] = typeof(CreatePropertyBagRequest);
            parameters[0] = request;

            return ((CreatePropertyBagResponse)(this.m_privateObject.Invoke("CreatePropertyBag", argumentTypes, parameters)));
        }
    }
}
