/*
 * Lets tests call the wish list service in the EntityServices assembly through a typed wrapper
 * that uses reflection underneath. m_privateType is set once by the static constructor.
 * AttachShadow combines it with a service instance into the PrivateObject that BaseShadow holds.
 * Each operation builds one-element type and argument arrays from its request, invokes the target
 * member by name, and casts the result to the declared response type. The class implements
 * IWishListService, so tests can hand it to code written against that interface.
 */
using System;
using System.Workflow.Activities;
using Telravex.Exceptions;
using Telravex.Acs.Dal;
using Telravex.Acs.Services.Messages.WishList;

namespace Telravex.Acs.Services
{
    [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("Telravex.Acs.Services.WishListService")]
    public class WishListService_Accessor : Microsoft.VisualStudio.TestTools.UnitTesting.BaseShadow, IWishListService
    {
        /// <summary>
        /// Shared across instances and required by AttachShadow; it is ready before any static or
        /// instance member runs, because the static constructor sets it.
        /// </summary>
        protected static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType m_privateType;
        static WishListService_Accessor()
        {
            // If the named assembly or type cannot be resolved, the static constructor throws, and
            // every later use of this class fails with a TypeInitializationException.
            m_privateType = new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType("Telravex.Acs.EntityServices, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Telravex.Acs.Services.WishListService");
        }
        public WishListService_Accessor(Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject privateObject)
            : base(privateObject)
        {
        }
        /// <summary>
        /// Returns the cached PrivateType so tests can reach static members of the service.
        /// </summary>
        public static Microsoft.VisualStudio.TestTools.UnitTesting.PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }
        /// <summary>
        /// Calls through the result run against the given target object itself, so state changes
        /// made by the service stay visible on that object to the test.
        /// </summary>
        public static WishListService_Accessor AttachShadow(object target)
        {
            return new WishListService_Accessor(new Microsoft.VisualStudio.TestTools.UnitTesting.PrivateObject(target, m_privateType));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetWishList@1")]
        public Telravex.Acs.Services.Messages.WishList.GetWishListResponse GetWishList(Telravex.Acs.Services.Messages.WishList.GetWishListRequest request)
        {
            // Declaring the parameter type explicitly keeps overload lookup working when request
            // is null.
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(Telravex.Acs.Services.Messages.WishList.GetWishListRequest);
            args[0] = request;
            // The member name string must match the service method; a rename there breaks this
            // call only at run time.
            return (Telravex.Acs.Services.Messages.WishList.GetWishListResponse)(m_privateObject.Invoke("GetWishList", types, args));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetWishListsByNameAndCustomerId@1")]
        public Telravex.Acs.Services.Messages.WishList.GetWishListsByNameAndCustomerIdResponse GetWishListsByNameAndCustomerId(Telravex.Acs.Services.Messages.WishList.GetWishListsByNameAndCustomerIdRequest request)
        {
            // Forwards the combined name and customer query; how the two criteria combine is up to
            // the target.
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(Telravex.Acs.Services.Messages.WishList.GetWishListsByNameAndCustomerIdRequest);
            args[0] = request;
            return (Telravex.Acs.Services.Messages.WishList.GetWishListsByNameAndCustomerIdResponse)(m_privateObject.Invoke("GetWishListsByNameAndCustomerId", types, args));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("RemoveItemFromWishList@1")]
        public Telravex.Acs.Services.Messages.WishList.RemoveItemFromWishListResponse RemoveItemFromWishList(Telravex.Acs.Services.Messages.WishList.RemoveItemFromWishListRequest request)
        {
            // Same single-request forwarding, keyed on the remove-item request type.
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(Telravex.Acs.Services.Messages.WishList.RemoveItemFromWishListRequest);
            args[0] = request;
            return (Telravex.Acs.Services.Messages.WishList.RemoveItemFromWishListResponse)(m_privateObject.Invoke("RemoveItemFromWishList", types, args));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("UpdateWishListItemQuantity@1")]
        public Telravex.Acs.Services.Messages.WishList.UpdateWishListItemQuantityResponse UpdateWishListItemQuantity(Telravex.Acs.Services.Messages.WishList.UpdateWishListItemQuantityRequest request)
        {
            // Forwards the quantity change as given; checks on zero or negative quantities are
            // left to the target method.
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(Telravex.Acs.Services.Messages.WishList.UpdateWishListItemQuantityRequest);
            args[0] = request;
            return (Telravex.Acs.Services.Messages.WishList.UpdateWishListItemQuantityResponse)(m_privateObject.Invoke("UpdateWishListItemQuantity", types, args));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("CopyWishListItemToCart@1")]
        public Telravex.Acs.Services.Messages.WishList.CopyWishListItemToCartResponse CopyWishListItemToCart(Telravex.Acs.Services.Messages.WishList.CopyWishListItemToCartRequest request)
        {
            // Forwards the copy request; any change to the cart happens inside the target service.
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(Telravex.Acs.Services.Messages.WishList.CopyWishListItemToCartRequest);
            args[0] = request;
            return (Telravex.Acs.Services.Messages.WishList.CopyWishListItemToCartResponse)(m_privateObject.Invoke("CopyWishListItemToCart", types, args));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("GetWishListsBySearchTerm@1")]
        public Telravex.Acs.Services.Messages.WishList.GetWishListsBySearchTermResponse GetWishListsBySearchTerm(Telravex.Acs.Services.Messages.WishList.GetWishListsBySearchTermRequest request)
        {
            // Forwards the search request; how terms are matched is decided by the target.
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(Telravex.Acs.Services.Messages.WishList.GetWishListsBySearchTermRequest);
            args[0] = request;
            return (Telravex.Acs.Services.Messages.WishList.GetWishListsBySearchTermResponse)(m_privateObject.Invoke("GetWishListsBySearchTerm", types, args));
        }

        [Microsoft.VisualStudio.TestTools.UnitTesting.ShadowingAttribute("DeleteWishList@1")]
        public Telravex.Acs.Services.Messages.WishList.DeleteWishListResponse DeleteWishList(Telravex.Acs.Services.Messages.WishList.DeleteWishListRequest request)
        {
            // Forwards the delete request to the wrapped instance unchanged.
            Type[] types = new Type[1];
            object[] args = new object[1];
            types[0] = typeof(Telravex.Acs.Services.Messages.WishList.DeleteWishListRequest);
            args[0] = request;
            return (Telravex.Acs.Services.Messages.WishList.DeleteWishListResponse)(m_privateObject.Invoke("DeleteWishList", types, args));
        }
    }
}
