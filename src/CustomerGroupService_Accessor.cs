/*
 * Lets tests call methods of the CustomerGroupService type through reflection, non-public ones
 * included, by driving a real service instance wrapped in a PrivateObject. AttachShadow builds
 * that wrapper, bound to the type resolved in m_privateType. Each accessor method then packs its
 * single request into an argument array and pairs it with the request's Type. It invokes the
 * method of the same name on the wrapped instance and casts the returned object to the matching
 * response type. The accessor keeps no state of its own between calls, so once it is built its
 * methods can be called in any order.
 */
namespace Telravex.Acs.Services
{
    using System;
    using System.CodeDom.Compiler;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Security.Permissions;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using Telravex.Acs.Services;
    using Telravex.Acs.Services.Messages.CustomerGroups;


    /// <summary>
    ///Telravex.Acs.Services.CustomerGroupService 的存取子類別
    ///</summary>
    [ShadowingAttribute("Telravex.Acs.Services.CustomerGroupService")]
    public class CustomerGroupService_Accessor : BaseShadow, ICustomerGroupService
    {

        #region 建構函式
        /// <summary>
        ///初始化 CustomerGroupService_Accessor 類別的新執行個體
        ///</summary>
        public CustomerGroupService_Accessor(PrivateObject target) : 
                base(target)
        {
        }
        #endregion
        /// <summary>
        ///取得要存取的隱藏類型。
        ///</summary>
        public static PrivateType ShadowedType
        {
            // Every call returns the same static PrivateType, which is resolved once from the
            // assembly and type names held in m_privateType.
            get
            {
                // Tests can use this PrivateType to reach static members of the service, which the
                // per-instance methods in this class do not cover.
                return m_privateType;
            }
        }
        /// <summary>
        ///為指定的執行個體建立 CustomerGroupService_Accessor。
        ///</summary>
        public static CustomerGroupService_Accessor AttachShadow(object target)
        {
            // Binding the new PrivateObject to m_privateType makes every later Invoke look members
            // up on that type, so target is expected to be an instance of it. The result is handed
            // to the constructor and kept by the BaseShadow base as m_privateObject.
            return new CustomerGroupService_Accessor(new PrivateObject(target, m_privateType));
        }


        #region CreateCustomerGroup 的存取子方法

        /// <summary>
        ///CreateCustomerGroup 的存取子方法
        ///</summary>
        [ShadowingAttribute("CreateCustomerGroup@1")]
        public CreateCustomerGroupResponse CreateCustomerGroup(CreateCustomerGroupRequest request)
        {
            // The request goes into a one-element array because Invoke takes its arguments as
            // object[]. A null request is passed through as a null argument.
            object[] args = new object[] {
                        request};
            // Naming the parameter type picks the overload that takes exactly
            // CreateCustomerGroupRequest. It also lets the lookup succeed when request is null,
            // where no type could be read from the argument itself.
            Type[] types = new Type[] {
                        typeof(CreateCustomerGroupRequest)};
            // The method is found by its name string, so renaming it on the service still compiles
            // but breaks here at run time. The cast throws InvalidCastException if a different
            // type comes back, and a null return yields null.
            return ((CreateCustomerGroupResponse)(m_privateObject.Invoke("CreateCustomerGroup", types, args)));
        }
        #endregion

        #region UpdateCustomerGroup 的存取子方法

        /// <summary>
        ///UpdateCustomerGroup 的存取子方法
        ///</summary>
        [ShadowingAttribute("UpdateCustomerGroup@1")]
        public UpdateCustomerGroupResponse UpdateCustomerGroup(UpdateCustomerGroupRequest request)
        {
            // The args and types arrays must stay the same length and in the same order. Index 0
            // of each describes the one request parameter.
            object[] args = new object[] {
                        request};
            Type[] types = new Type[] {
                        typeof(UpdateCustomerGroupRequest)};
            // The interface fixes this accessor's signature at compile time. Only the reflected
            // call checks that UpdateCustomerGroup really exists on the target with this parameter
            // type.
            return ((UpdateCustomerGroupResponse)(m_privateObject.Invoke("UpdateCustomerGroup", types, args)));
        }
        #endregion

        #region DeleteCustomerGroup 的存取子方法

        /// <summary>
        ///DeleteCustomerGroup 的存取子方法
        ///</summary>
        [ShadowingAttribute("DeleteCustomerGroup@1")]
        public DeleteCustomerGroupResponse DeleteCustomerGroup(DeleteCustomerGroupRequest request)
        {
            // The arrays are new locals on each call, so concurrent calls on one accessor never
            // share argument storage.
            object[] args = new object[] {
                        request};
            Type[] types = new Type[] {
                        typeof(DeleteCustomerGroupRequest)};
            // The deletion runs on the wrapped real instance, and the accessor adds no isolation
            // or rollback around it.
            return ((DeleteCustomerGroupResponse)(m_privateObject.Invoke("DeleteCustomerGroup", types, args)));
        }
        #endregion

        #region GetCustomerGroup 的存取子方法

        /// <summary>
        ///GetCustomerGroup 的存取子方法
        ///</summary>
        [ShadowingAttribute("GetCustomerGroup@1")]
        public GetCustomerGroupResponse GetCustomerGroup(GetCustomerGroupRequest request)
        {
            // Same forwarding pattern as the methods above, with one argument paired with its
            // declared type.
            object[] args = new object[] {
                        request};
            Type[] types = new Type[] {
                        typeof(GetCustomerGroupRequest)};
            // GetCustomerGroup and GetCustomerGroups differ only by a trailing s. Because each
            // passes its own request type, a slip in the name string fails the lookup instead of
            // silently calling the other method.
            return ((GetCustomerGroupResponse)(m_privateObject.Invoke("GetCustomerGroup", types, args)));
        }
        #endregion

        #region GetCustomerGroups 的存取子方法

        /// <summary>
        ///GetCustomerGroups 的存取子方法
        ///</summary>
        [ShadowingAttribute("GetCustomerGroups@1")]
        public GetCustomerGroupsResponse GetCustomerGroups(GetCustomerGroupsRequest request)
        {
            // No result shaping happens here: what the target returns is what the caller receives,
            // after the cast.
            object[] args = new object[] {
                        request};
            Type[] types = new Type[] {
                        typeof(GetCustomerGroupsRequest)};
            // A null from the target passes the cast and reaches the test as null, so callers must
            // not assume a response object.
            return ((GetCustomerGroupsResponse)(m_privateObject.Invoke("GetCustomerGroups", types, args)));
        }
        #endregion

        #region AddCustomerToGroups 的存取子方法

        /// <summary>
        ///AddCustomerToGroups 的存取子方法
        ///</summary>
        [ShadowingAttribute("AddCustomerToGroups@1")]
        public AddCustomerToGroupsResponse AddCustomerToGroups(AddCustomerToGroupsRequest request)
        {
            // Forwards one request, typed as AddCustomerToGroupsRequest, to the method of the same
            // name.
            object[] args = new object[] {
                        request};
            Type[] types = new Type[] {
                        typeof(AddCustomerToGroupsRequest)};
            // AddCustomerToGroups and AddCustomersToGroup differ only in where the s falls. Their
            // distinct request types keep each lookup from matching the other.
            return ((AddCustomerToGroupsResponse)(m_privateObject.Invoke("AddCustomerToGroups", types, args)));
        }
        #endregion

        #region AddCustomersToGroup 的存取子方法

        /// <summary>
        ///AddCustomersToGroup 的存取子方法
        ///</summary>
        [ShadowingAttribute("AddCustomersToGroup@1")]
        public AddCustomersToGroupResponse AddCustomersToGroup(AddCustomersToGroupRequest request)
        {
            object[] args = new object[] {
                        request};
            Type[] types = new Type[] {
                        typeof(AddCustomersToGroupRequest)};
            // Any exception raised by the lookup or the target propagates out of this call;
            // nothing here catches it.
            return ((AddCustomersToGroupResponse)(m_privateObject.Invoke("AddCustomersToGroup", types, args)));
        }
        #endregion

        #region GetCustomerGroupsForAssociation 的存取子方法

        /// <summary>
        ///GetCustomerGroupsForAssociation 的存取子方法
        ///</summary>
        [ShadowingAttribute("GetCustomerGroupsForAssociation@1")]
        public GetCustomerGroupsForAssociationResponse GetCustomerGroupsForAssociation(GetCustomerGroupsForAssociationRequest request)
        {
            // Same single-argument packing as every other accessor in this class.
            object[] args = new object[] {
                        request};
            Type[] types = new Type[] {
                        typeof(GetCustomerGroupsForAssociationRequest)};
            // The three GetCustomerGroupsFor… accessors share a name prefix, but each passes its
            // own request type, so each resolves to one target method.
            return ((GetCustomerGroupsForAssociationResponse)(m_privateObject.Invoke("GetCustomerGroupsForAssociation", types, args)));
        }
        #endregion

        #region GetCustomerGroupsForProductAssociation 的存取子方法

        /// <summary>
        ///GetCustomerGroupsForProductAssociation 的存取子方法
        ///</summary>
        [ShadowingAttribute("GetCustomerGroupsForProductAssociation@1")]
        public GetCustomerGroupsForProductAssociationResponse GetCustomerGroupsForProductAssociation(GetCustomerGroupsForProductAssociationRequest request)
        {
            object[] args = new object[] {
                        request};
            Type[] types = new Type[] {
                        typeof(GetCustomerGroupsForProductAssociationRequest)};
            // Forwarded exactly like the association lookup above, with the product-specific
            // request and response types.
            return ((GetCustomerGroupsForProductAssociationResponse)(m_privateObject.Invoke("GetCustomerGroupsForProductAssociation", types, args)));
        }
        #endregion

        #region GetCustomerGroupsForDepartmentAssociation 的存取子方法

        /// <summary>
        ///GetCustomerGroupsForDepartmentAssociation 的存取子方法
        ///</summary>
        [ShadowingAttribute("GetCustomerGroupsForDepartmentAssociation@1")]
        public GetCustomerGroupsForDepartmentAssociationResponse GetCustomerGroupsForDepartmentAssociation(GetCustomerGroupsForDepartmentAssociationRequest request)
        {
            object[] args = new object[] {
                        request};
            Type[] types = new Type[] {
                        typeof(GetCustomerGroupsForDepartmentAssociationRequest)};
            // Forwarded exactly like the association lookup above, with the department-specific
            // request and response types.
            return ((GetCustomerGroupsForDepartmentAssociationResponse)(m_privateObject.Invoke("GetCustomerGroupsForDepartmentAssociation", types, args)));
        }
        #endregion

        #region GetCustomersByGroup 的存取子方法

        /// <summary>
        ///GetCustomersByGroup 的存取子方法
        ///</summary>
        [ShadowingAttribute("GetCustomersByGroup@1")]
        public GetCustomersByGroupResponse GetCustomersByGroup(GetCustomersByGroupRequest request)
        {
            object[] args = new object[] {
                        request};
            Type[] types = new Type[] {
                        typeof(GetCustomersByGroupRequest)};
            // If the named method is missing on the target, or its parameter type differs, Invoke
            // throws before the cast is ever reached.
            return ((GetCustomersByGroupResponse)(m_privateObject.Invoke("GetCustomersByGroup", types, args)));
        }
        #endregion

        #region RemoveCustomerFromGroup 的存取子方法

        /// <summary>
        ///RemoveCustomerFromGroup 的存取子方法
        ///</summary>
        [ShadowingAttribute("RemoveCustomerFromGroup@1")]
        public RemoveCustomerFromGroupResponse RemoveCustomerFromGroup(RemoveCustomerFromGroupRequest request)
        {
            object[] args = new object[] {
                        request};
            Type[] types = new Type[] {
                        typeof(RemoveCustomerFromGroupRequest)};
            // Its effect lands on the wrapped instance, so a test that runs it after the Add…
            // calls sees the combined result. The accessor imposes no ordering of its own.
            return ((RemoveCustomerFromGroupResponse)(m_privateObject.Invoke("RemoveCustomerFromGroup", types, args)));
        }
        #endregion

        #region RemoveFromProduct 的存取子方法

        /// <summary>
        ///RemoveFromProduct 的存取子方法
        ///</summary>
        [ShadowingAttribute("RemoveFromProduct@1")]
        public RemoveFromProductResponse RemoveFromProduct(RemoveFromProductRequest request)
        {
            object[] args = new object[] {
                        request};
            Type[] types = new Type[] {
                        typeof(RemoveFromProductRequest)};
            // Forwarded with RemoveFromProductRequest as the only declared parameter type.
            return ((RemoveFromProductResponse)(m_privateObject.Invoke("RemoveFromProduct", types, args)));
        }
        #endregion

        #region RemoveFromDepartment 的存取子方法

        /// <summary>
        ///RemoveFromDepartment 的存取子方法
        ///</summary>
        [ShadowingAttribute("RemoveFromDepartment@1")]
        public RemoveFromDepartmentResponse RemoveFromDepartment(RemoveFromDepartmentRequest request)
        {
            object[] args = new object[] {
                        request};
            Type[] types = new Type[] {
                        typeof(RemoveFromDepartmentRequest)};
            // Forwarded with RemoveFromDepartmentRequest as the only declared parameter type.
            return ((RemoveFromDepartmentResponse)(m_privateObject.Invoke("RemoveFromDepartment", types, args)));
        }
        #endregion

        #region GetUnAssociatedCustomerGroupsByDepartment 的存取子方法

        /// <summary>
        ///GetUnAssociatedCustomerGroupsByDepartment 的存取子方法
        ///</summary>
        [ShadowingAttribute("GetUnAssociatedCustomerGroupsByDepartment@1")]
        public GetUnAssociatedCustomerGroupsByDepartmentResponse GetUnAssociatedCustomerGroupsByDepartment(GetUnAssociatedCustomerGroupsByDepartmentRequest request)
        {
            object[] args = new object[] {
                        request};
            Type[] types = new Type[] {
                        typeof(GetUnAssociatedCustomerGroupsByDepartmentRequest)};
            // The by-department and by-product "unassociated" lookups differ only in their name
            // string and request type.
            return ((GetUnAssociatedCustomerGroupsByDepartmentResponse)(m_privateObject.Invoke("GetUnAssociatedCustomerGroupsByDepartment", types, args)));
        }
        #endregion

        #region GetUnAssociatedCustomerGroupsByProduct 的存取子方法

        /// <summary>
        ///GetUnAssociatedCustomerGroupsByProduct 的存取子方法
        ///</summary>
        [ShadowingAttribute("GetUnAssociatedCustomerGroupsByProduct@1")]
        public GetUnAssociatedCustomerGroupsByProductResponse GetUnAssociatedCustomerGroupsByProduct(GetUnAssociatedCustomerGroupsByProductRequest request)
        {
            object[] args = new object[] {
                        request};
            Type[] types = new Type[] {
                        typeof(GetUnAssociatedCustomerGroupsByProductRequest)};
            // Relies on the service exposing a method of exactly this name that takes this request
            // type.
            return ((GetUnAssociatedCustomerGroupsByProductResponse)(m_privateObject.Invoke("GetUnAssociatedCustomerGroupsByProduct", types, args)));
        }
        #endregion

        #region GetCustomerGroupsByProduct 的存取子方法

        /// <summary>
        ///GetCustomerGroupsByProduct 的存取子方法
        ///</summary>
        [ShadowingAttribute("GetCustomerGroupsByProduct@1")]
        public GetCustomerGroupsByProductResponse GetCustomerGroupsByProduct(GetCustomerGroupsByProductRequest request)
        {
            object[] args = new object[] {
                        request};
            Type[] types = new Type[] {
                        typeof(GetCustomerGroupsByProductRequest)};
            // Same forwarding and cast, for lookups by product.
            return ((GetCustomerGroupsByProductResponse)(m_privateObject.Invoke("GetCustomerGroupsByProduct", types, args)));
        }
        #endregion

        #region GetCustomerGroupsByDepartment 的存取子方法

        /// <summary>
        ///GetCustomerGroupsByDepartment 的存取子方法
        ///</summary>
        [ShadowingAttribute("GetCustomerGroupsByDepartment@1")]
        public GetCustomerGroupsByDepartmentResponse GetCustomerGroupsByDepartment(GetCustomerGroupsByDepartmentRequest request)
        {
            object[] args = new object[] {
                        request};
            Type[] types = new Type[] {
                        typeof(GetCustomerGroupsByDepartmentRequest)};
            // Same forwarding and cast, for lookups by department.
            return ((GetCustomerGroupsByDepartmentResponse)(m_privateObject.Invoke("GetCustomerGroupsByDepartment", types, args)));
        }
        #endregion

        #region AddProductToGroups 的存取子方法

        /// <summary>
        ///AddProductToGroups 的存取子方法
        ///</summary>
        [ShadowingAttribute("AddProductToGroups@1")]
        public AddProductToGroupsResponse AddProductToGroups(AddProductToGroupsRequest request)
        {
            object[] args = new object[] {
                        request};
            Type[] types = new Type[] {
                        typeof(AddProductToGroupsRequest)};
            // Product-to-groups additions go to the wrapped instance, one request per call.
            return ((AddProductToGroupsResponse)(m_privateObject.Invoke("AddProductToGroups", types, args)));
        }
        #endregion

        #region AddDepartmentToGroups 的存取子方法

        /// <summary>
        ///AddDepartmentToGroups 的存取子方法
        ///</summary>
        [ShadowingAttribute("AddDepartmentToGroups@1")]
        public AddDepartmentToGroupsResponse AddDepartmentToGroups(AddDepartmentToGroupsRequest request)
        {
            object[] args = new object[] {
                        request};
            Type[] types = new Type[] {
                        typeof(AddDepartmentToGroupsRequest)};
            // Department-to-groups additions go to the wrapped instance, one request per call.
            return ((AddDepartmentToGroupsResponse)(m_privateObject.Invoke("AddDepartmentToGroups", types, args)));
        }
        #endregion
        #region CreateCustomerGroupDiscount 的存取子方法

        /// <summary>
        ///CreateCustomerGroupDiscount 的存取子方法
        ///</summary>
        [ShadowingAttribute("CreateCustomerGroupDiscount@1")]
        public CreateCustomerGroupDiscountResponse CreateCustomerGroupDiscount(CreateCustomerGroupDiscountRequest request)
        {
            object[] args = new object[] {
                        request};
            Type[] types = new Type[] {
                        typeof(CreateCustomerGroupDiscountRequest)};
            // The discount accessors follow the same pattern: the request type chooses the
            // overload, and the name string chooses the method.
            return ((CreateCustomerGroupDiscountResponse)(m_privateObject.Invoke("CreateCustomerGroupDiscount", types, args)));
        }
        #endregion
        #region UpdateCustomerGroupDiscount 的存取子方法

        /// <summary>
        ///UpdateCustomerGroupDiscount 的存取子方法
        ///</summary>
        [ShadowingAttribute("UpdateCustomerGroupDiscount@1")]
        public UpdateCustomerGroupDiscountResponse UpdateCustomerGroupDiscount(UpdateCustomerGroupDiscountRequest request)
        {
            object[] args = new object[] {
                        request};
            Type[] types = new Type[] {
                        typeof(UpdateCustomerGroupDiscountRequest)};
            // Forwarded unchanged, and the result is cast to UpdateCustomerGroupDiscountResponse.
            return ((UpdateCustomerGroupDiscountResponse)(m_privateObject.Invoke("UpdateCustomerGroupDiscount", types, args)));
        }
        #endregion
        #region DeleteCustomerGroupDiscount 的存取子方法

        /// <summary>
        ///DeleteCustomerGroupDiscount 的存取子方法
        ///</summary>
        [ShadowingAttribute("DeleteCustomerGroupDiscount@1")]
        public DeleteCustomerGroupDiscountResponse DeleteCustomerGroupDiscount(DeleteCustomerGroupDiscountRequest request)
        {
            object[] args = new object[] {
                        request};
            Type[] types = new Type[] {
                        typeof(DeleteCustomerGroupDiscountRequest)};
            // Forwarded unchanged, and the result is cast to DeleteCustomerGroupDiscountResponse.
            return ((DeleteCustomerGroupDiscountResponse)(m_privateObject.Invoke("DeleteCustomerGroupDiscount", types, args)));
        }
        #endregion
        #region GetCustomerGroupDiscountById 的存取子方法

        /// <summary>
        ///GetCustomerGroupDiscountById 的存取子方法
        ///</summary>
        [ShadowingAttribute("GetCustomerGroupDiscountById@1")]
        public GetCustomerGroupDiscountByIdResponse GetCustomerGroupDiscountById(GetCustomerGroupDiscountByIdRequest request)
        {
            object[] args = new object[] {
                        request};
            Type[] types = new Type[] {
                        typeof(GetCustomerGroupDiscountByIdRequest)};
            // Looks up the discount by id through the same reflected call.
            return ((GetCustomerGroupDiscountByIdResponse)(m_privateObject.Invoke("GetCustomerGroupDiscountById", types, args)));
        }
        #endregion
        #region GetCustomerGroupDiscountByGroup 的存取子方法

        /// <summary>
        ///GetCustomerGroupDiscountByGroup 的存取子方法
        ///</summary>
        [ShadowingAttribute("GetCustomerGroupDiscountByGroup@1")]
        public GetCustomerGroupDiscountByGroupResponse GetCustomerGroupDiscountByGroup(GetCustomerGroupDiscountByGroupRequest request)
        {
            object[] args = new object[] {
                        request};
            Type[] types = new Type[] {
                        typeof(GetCustomerGroupDiscountByGroupRequest)};
            // Looks up the discount by group through the same reflected call.
            return ((GetCustomerGroupDiscountByGroupResponse)(m_privateObject.Invoke("GetCustomerGroupDiscountByGroup", types, args)));
        }
        #endregion
        #region GetCustomerGroupDiscountByShop 的存取子方法

        /// <summary>
        ///GetCustomerGroupDiscountByShop 的存取子方法
        ///</summary>
        [ShadowingAttribute("GetCustomerGroupDiscountByShop@1")]
        public GetCustomerGroupDiscountByShopResponse GetCustomerGroupDiscountByShop(GetCustomerGroupDiscountByShopRequest request)
        {
            object[] args = new object[] {
                        request};
            Type[] types = new Type[] {
                        typeof(GetCustomerGroupDiscountByShopRequest)};
            // Looks up the discount by shop through the same reflected call, the last of the
            // discount accessors.
            return ((GetCustomerGroupDiscountByShopResponse)(m_privateObject.Invoke("GetCustomerGroupDiscountByShop", types, args)));
        }
        #endregion

        /// <summary>
        /// The type is resolved by assembly display name and full type name when the class is
        /// initialised. If that assembly cannot be loaded, the failure surfaces as a
        /// TypeInitializationException when this field is first needed.
        /// </summary>
        protected static PrivateType m_privateType = new PrivateType("Telravex.Acs.EntityServices, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Telravex.Acs.Services.CustomerGroupService");
    }
}
