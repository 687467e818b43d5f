#pragma warning disable 1591

namespace Telravex.Acs.Services
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    
    
    /// <summary>
    /// This class is used to test a class, interface, enum or delegate.  It contains all 
    /// visible symbols.
    /// </summary>
    [ShadowingAttribute("Telravex.Acs.Services.ProductService")]
    public class ProductService_Accessor : BaseShadow, IProductService
    {
        /// <summary>
        /// This type exposes all private members in type global::Telravex.Acs.Services.ProductService.
        /// </summary>
        protected static PrivateType m_privateType;

        /// <summary>
        /// Initializes static members of the ProductService_Accessor class.
        /// </summary>
        static ProductService_Accessor()
        {
            // The target type is loaded by its assembly-qualified name string, not by a
            // compile-time reference. If the assembly name, version or public key token of
            // Telravex.Acs.EntityServices changes, this line throws on first use of the class. It
            // surfaces as a TypeInitializationException, and every test touching the accessor
            // fails, not just one.
            m_privateType = new PrivateType("Telravex.Acs.EntityServices, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Telravex.Acs.Services.ProductService");
        }

        /// <summary>
        /// Initializes a new instance of the ProductService_Accessor class.
        /// </summary>
        /// <param name="privateObject">A PrivateObject used to access members in type global::Telravex.Acs.Services.ProductService.</param>
        public ProductService_Accessor(PrivateObject privateObject)
            : base(privateObject)
        {
        }
        
        /// <summary>
        /// Gets a static type representing type global::Telravex.Acs.Services.ProductService.
        /// </summary>
        /// <remarks>
        /// This static type can be used to access static members on type global::Telravex.Acs.Services.ProductService.
        /// </remarks>
        public static PrivateType ShadowedType
        {
            get
            {
                // Every accessor instance resolves members against this one shared PrivateType. It
                // is set once in the static constructor and never reassigned.
                return m_privateType;
            }
        }

        /// <summary>
        /// A factory method used to create instances of the ProductService_Accessor class.
        /// </summary>
        /// <param name="target">An instance of type global::Telravex.Acs.Services.ProductService.</param>
        /// <returns>An instance of the ProductService_Accessor class.</returns>
        public static ProductService_Accessor AttachShadow(object target)
        {
            // The target has to be an instance of the shadowed ProductService type, because its
            // members are looked up on m_privateType rather than on the target's own runtime type.
            return new ProductService_Accessor(new PrivateObject(target, m_privateType));
        }

        /// <summary>
        /// Provides access to method CreateProduct on the shadowed type.
        /// </summary>
        /// <param name="request">An instance of type global::Telravex.Acs.Services.Messages.Products.CreateProductRequest to supply to the method.</param>
        /// <returns>An instance of type global::Telravex.Acs.Services.Messages.Products.CreateProductResponse.</returns>
        [ShadowingAttribute("CreateProduct@1")]
        public global::Telravex.Acs.Services.Messages.Products.CreateProductResponse CreateProduct(global::Telravex.Acs.Services.Messages.Products.CreateProductRequest request)
        {
            // Each wrapper below follows the same pattern. It builds a one-element signature and a
            // one-element argument list, then invokes the target method by its name string. A
            // rename or signature change in ProductService is not caught by the compiler here. It
            // shows up only when the test runs, as a missing-method failure.
            Type[] parameterTypes = new Type[1];
            object[] arguments = new object[1];
            // The parameter type is given explicitly, so a null request still selects the right
            // overload. Matching on the runtime type of a null argument would not be possible.
            parameterTypes[0] = typeof(global::Telravex.Acs.Services.Messages.Products.CreateProductRequest);
            arguments[0] = request;
            // The method name string must match the member on ProductService exactly. It also has
            // to agree with the ShadowingAttribute name above, where "@1" marks the one-parameter
            // signature. A null return passes through the cast unchanged, while a result of
            // another type throws InvalidCastException.
            return ((global::Telravex.Acs.Services.Messages.Products.CreateProductResponse)(m_privateObject.Invoke("CreateProduct", parameterTypes, arguments)));
        }

        /// <summary>
        /// Provides access to method CreateProductWithId on the shadowed type.
        /// </summary>
        /// <param name="request">An instance of type global::Telravex.Acs.Services.Messages.Products.CreateProductWithIdRequest to supply to the method.</param>
        /// <returns>An instance of type global::Telravex.Acs.Services.Messages.Products.CreateProductResponse.</returns>
        [ShadowingAttribute("CreateProductWithId@1")]
        public global::Telravex.Acs.Services.Messages.Products.CreateProductResponse CreateProductWithId(global::Telravex.Acs.Services.Messages.Products.CreateProductWithIdRequest request)
        {
            Type[] parameterTypes = new Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(global::Telravex.Acs.Services.Messages.Products.CreateProductWithIdRequest);
            arguments[0] = request;
            // This returns the same response type as CreateProduct, so tests can assert on both
            // creation paths the same way.
            return ((global::Telravex.Acs.Services.Messages.Products.CreateProductResponse)(m_privateObject.Invoke("CreateProductWithId", parameterTypes, arguments)));
        }

        /// <summary>
        /// Provides access to method UpdateProduct on the shadowed type.
        /// </summary>
        /// <param name="request">An instance of type global::Telravex.Acs.Services.Messages.Products.UpdateProductRequest to supply to the method.</param>
        /// <returns>An instance of type global::Telravex.Acs.Services.Messages.Products.UpdateProductResponse.</returns>
        [ShadowingAttribute("UpdateProduct@1")]
        public global::Telravex.Acs.Services.Messages.Products.UpdateProductResponse UpdateProduct(global::Telravex.Acs.Services.Messages.Products.UpdateProductRequest request)
        {
            Type[] parameterTypes = new Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(global::Telravex.Acs.Services.Messages.Products.UpdateProductRequest);
            arguments[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Products.UpdateProductResponse)(m_privateObject.Invoke("UpdateProduct", parameterTypes, arguments)));
        }

        /// <summary>
        /// Provides access to method DeleteProduct on the shadowed type.
        /// </summary>
        /// <param name="request">An instance of type global::Telravex.Acs.Services.Messages.Products.DeleteProductRequest to supply to the method.</param>
        /// <returns>An instance of type global::Telravex.Acs.Services.Messages.Products.DeleteProductResponse.</returns>
        [ShadowingAttribute("DeleteProduct@1")]
        public global::Telravex.Acs.Services.Messages.Products.DeleteProductResponse DeleteProduct(global::Telravex.Acs.Services.Messages.Products.DeleteProductRequest request)
        {
            Type[] parameterTypes = new Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(global::Telravex.Acs.Services.Messages.Products.DeleteProductRequest);
            arguments[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Products.DeleteProductResponse)(m_privateObject.Invoke("DeleteProduct", parameterTypes, arguments)));
        }

        /// <summary>
        /// Provides access to method RemoveTranslation on the shadowed type.
        /// </summary>
        /// <param name="request">An instance of type global::Telravex.Acs.Services.Messages.Products.RemoveProductTranslationRequest to supply to the method.</param>
        /// <returns>An instance of type global::Telravex.Acs.Services.Messages.Products.RemoveProductTranslationResponse.</returns>
        [ShadowingAttribute("RemoveTranslation@1")]
        public global::Telravex.Acs.Services.Messages.Products.RemoveProductTranslationResponse RemoveTranslation(global::Telravex.Acs.Services.Messages.Products.RemoveProductTranslationRequest request)
        {
            Type[] parameterTypes = new Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(global::Telravex.Acs.Services.Messages.Products.RemoveProductTranslationRequest);
            arguments[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Products.RemoveProductTranslationResponse)(m_privateObject.Invoke("RemoveTranslation", parameterTypes, arguments)));
        }

        /// <summary>
        /// Provides access to method AssociateProductWithDepartments on the shadowed type.
        /// </summary>
        /// <param name="request">An instance of type global::Telravex.Acs.Services.Messages.Products.AssociateProductwithDepartmentsRequest to supply to the method.</param>
        /// <returns>An instance of type global::Telravex.Acs.Services.Messages.Products.AssociateProductwithDepartmentsResponse.</returns>
        [ShadowingAttribute("AssociateProductWithDepartments@1")]
        public global::Telravex.Acs.Services.Messages.Products.AssociateProductwithDepartmentsResponse AssociateProductWithDepartments(global::Telravex.Acs.Services.Messages.Products.AssociateProductwithDepartmentsRequest request)
        {
            Type[] parameterTypes = new Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(global::Telravex.Acs.Services.Messages.Products.AssociateProductwithDepartmentsRequest);
            arguments[0] = request;
            // The request and response type names spell "Productwith" with a lowercase "w", unlike
            // the method name. They must be written exactly so, or the typeof lookup will not
            // compile.
            return ((global::Telravex.Acs.Services.Messages.Products.AssociateProductwithDepartmentsResponse)(m_privateObject.Invoke("AssociateProductWithDepartments", parameterTypes, arguments)));
        }

        /// <summary>
        /// Provides access to method DisassociateProductWithDepartments on the shadowed type.
        /// </summary>
        /// <param name="request">An instance of type global::Telravex.Acs.Services.Messages.Products.DisassociateProductWithDepartmentsRequest to supply to the method.</param>
        /// <returns>An instance of type global::Telravex.Acs.Services.Messages.Products.DisassociateProductWithDepartmentsResponse.</returns>
        [ShadowingAttribute("DisassociateProductWithDepartments@1")]
        public global::Telravex.Acs.Services.Messages.Products.DisassociateProductWithDepartmentsResponse DisassociateProductWithDepartments(global::Telravex.Acs.Services.Messages.Products.DisassociateProductWithDepartmentsRequest request)
        {
            Type[] parameterTypes = new Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(global::Telravex.Acs.Services.Messages.Products.DisassociateProductWithDepartmentsRequest);
            arguments[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Products.DisassociateProductWithDepartmentsResponse)(m_privateObject.Invoke("DisassociateProductWithDepartments", parameterTypes, arguments)));
        }

        /// <summary>
        /// Provides access to method SetRelatedProducts on the shadowed type.
        /// </summary>
        /// <param name="request">An instance of type global::Telravex.Acs.Services.Messages.Products.SetRelatedProductsRequest to supply to the method.</param>
        /// <returns>An instance of type global::Telravex.Acs.Services.Messages.Products.SetRelatedProductsResponse.</returns>
        [ShadowingAttribute("SetRelatedProducts@1")]
        public global::Telravex.Acs.Services.Messages.Products.SetRelatedProductsResponse SetRelatedProducts(global::Telravex.Acs.Services.Messages.Products.SetRelatedProductsRequest request)
        {
            Type[] parameterTypes = new Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(global::Telravex.Acs.Services.Messages.Products.SetRelatedProductsRequest);
            arguments[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Products.SetRelatedProductsResponse)(m_privateObject.Invoke("SetRelatedProducts", parameterTypes, arguments)));
        }

        /// <summary>
        /// Provides access to method RemoveProductRelation on the shadowed type.
        /// </summary>
        /// <param name="request">An instance of type global::Telravex.Acs.Services.Messages.Products.RemoveProductRelationRequest to supply to the method.</param>
        /// <returns>An instance of type global::Telravex.Acs.Services.Messages.Products.RemoveProductRelationResponse.</returns>
        [ShadowingAttribute("RemoveProductRelation@1")]
        public global::Telravex.Acs.Services.Messages.Products.RemoveProductRelationResponse RemoveProductRelation(global::Telravex.Acs.Services.Messages.Products.RemoveProductRelationRequest request)
        {
            Type[] parameterTypes = new Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(global::Telravex.Acs.Services.Messages.Products.RemoveProductRelationRequest);
            arguments[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Products.RemoveProductRelationResponse)(m_privateObject.Invoke("RemoveProductRelation", parameterTypes, arguments)));
        }

        /// <summary>
        /// Provides access to method AddProductsToGroup on the shadowed type.
        /// </summary>
        /// <param name="request">An instance of type global::Telravex.Acs.Services.Messages.Products.SetProductGroupRequest to supply to the method.</param>
        /// <returns>An instance of type global::Telravex.Acs.Services.Messages.Products.SetProductGroupResponse.</returns>
        [ShadowingAttribute("AddProductsToGroup@1")]
        public global::Telravex.Acs.Services.Messages.Products.SetProductGroupResponse AddProductsToGroup(global::Telravex.Acs.Services.Messages.Products.SetProductGroupRequest request)
        {
            Type[] parameterTypes = new Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(global::Telravex.Acs.Services.Messages.Products.SetProductGroupRequest);
            arguments[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Products.SetProductGroupResponse)(m_privateObject.Invoke("AddProductsToGroup", parameterTypes, arguments)));
        }

        /// <summary>
        /// Provides access to method RemoveProductFromGroup on the shadowed type.
        /// </summary>
        /// <param name="request">An instance of type global::Telravex.Acs.Services.Messages.Products.RemoveProductFromGroupRequest to supply to the method.</param>
        /// <returns>An instance of type global::Telravex.Acs.Services.Messages.Products.RemoveProductFromGroupResponse.</returns>
        [ShadowingAttribute("RemoveProductFromGroup@1")]
        public global::Telravex.Acs.Services.Messages.Products.RemoveProductFromGroupResponse RemoveProductFromGroup(global::Telravex.Acs.Services.Messages.Products.RemoveProductFromGroupRequest request)
        {
            Type[] parameterTypes = new Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(global::Telravex.Acs.Services.Messages.Products.RemoveProductFromGroupRequest);
            arguments[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Products.RemoveProductFromGroupResponse)(m_privateObject.Invoke("RemoveProductFromGroup", parameterTypes, arguments)));
        }

        /// <summary>
        /// Provides access to method GetProduct on the shadowed type.
        /// </summary>
        /// <param name="request">An instance of type global::Telravex.Acs.Services.Messages.Products.GetProductRequest to supply to the method.</param>
        /// <returns>An instance of type global::Telravex.Acs.Services.Messages.Products.GetProductResponse.</returns>
        [ShadowingAttribute("GetProduct@1")]
        public global::Telravex.Acs.Services.Messages.Products.GetProductResponse GetProduct(global::Telravex.Acs.Services.Messages.Products.GetProductRequest request)
        {
            Type[] parameterTypes = new Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(global::Telravex.Acs.Services.Messages.Products.GetProductRequest);
            arguments[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Products.GetProductResponse)(m_privateObject.Invoke("GetProduct", parameterTypes, arguments)));
        }

        /// <summary>
        /// Provides access to method GetActiveProduct on the shadowed type.
        /// </summary>
        /// <param name="request">An instance of type global::Telravex.Acs.Services.Messages.Products.GetProductRequest to supply to the method.</param>
        /// <returns>An instance of type global::Telravex.Acs.Services.Messages.Products.GetProductResponse.</returns>
        [ShadowingAttribute("GetActiveProduct@1")]
        public global::Telravex.Acs.Services.Messages.Products.GetProductResponse GetActiveProduct(global::Telravex.Acs.Services.Messages.Products.GetProductRequest request)
        {
            Type[] parameterTypes = new Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(global::Telravex.Acs.Services.Messages.Products.GetProductRequest);
            arguments[0] = request;
            // This takes the same GetProductRequest type as GetProduct, so only the name string
            // "GetActiveProduct" decides which service method runs. Copying this wrapper without
            // changing the string would silently call the other method.
            return ((global::Telravex.Acs.Services.Messages.Products.GetProductResponse)(m_privateObject.Invoke("GetActiveProduct", parameterTypes, arguments)));
        }

        /// <summary>
        /// Provides access to method GetProductWithDetails on the shadowed type.
        /// </summary>
        /// <param name="request">An instance of type global::Telravex.Acs.Services.Messages.Products.GetProductWithDetailsRequest to supply to the method.</param>
        /// <returns>An instance of type global::Telravex.Acs.Services.Messages.Products.GetProductWithDetailsResponse.</returns>
        [ShadowingAttribute("GetProductWithDetails@1")]
        public global::Telravex.Acs.Services.Messages.Products.GetProductWithDetailsResponse GetProductWithDetails(global::Telravex.Acs.Services.Messages.Products.GetProductWithDetailsRequest request)
        {
            Type[] parameterTypes = new Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(global::Telravex.Acs.Services.Messages.Products.GetProductWithDetailsRequest);
            arguments[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Products.GetProductWithDetailsResponse)(m_privateObject.Invoke("GetProductWithDetails", parameterTypes, arguments)));
        }

        /// <summary>
        /// Provides access to method GetProducts on the shadowed type.
        /// </summary>
        /// <param name="request">An instance of type global::Telravex.Acs.Services.Messages.Products.GetProductsRequest to supply to the method.</param>
        /// <returns>An instance of type global::Telravex.Acs.Services.Messages.Products.ProductsResponse.</returns>
        [ShadowingAttribute("GetProducts@1")]
        public global::Telravex.Acs.Services.Messages.Products.ProductsResponse GetProducts(global::Telravex.Acs.Services.Messages.Products.GetProductsRequest request)
        {
            Type[] parameterTypes = new Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(global::Telravex.Acs.Services.Messages.Products.GetProductsRequest);
            arguments[0] = request;
            // Most list and search wrappers from here on share the ProductsResponse return type.
            // Only the invoked name differs between them.
            return ((global::Telravex.Acs.Services.Messages.Products.ProductsResponse)(m_privateObject.Invoke("GetProducts", parameterTypes, arguments)));
        }

        /// <summary>
        /// Provides access to method GetProductsByDepartmentAll on the shadowed type.
        /// </summary>
        /// <param name="request">An instance of type global::Telravex.Acs.Services.Messages.Products.GetProductsByDepartmentAllRequest to supply to the method.</param>
        /// <returns>An instance of type global::Telravex.Acs.Services.Messages.Products.ProductsResponse.</returns>
        [ShadowingAttribute("GetProductsByDepartmentAll@1")]
        public global::Telravex.Acs.Services.Messages.Products.ProductsResponse GetProductsByDepartmentAll(global::Telravex.Acs.Services.Messages.Products.GetProductsByDepartmentAllRequest request)
        {
            Type[] parameterTypes = new Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(global::Telravex.Acs.Services.Messages.Products.GetProductsByDepartmentAllRequest);
            arguments[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Products.ProductsResponse)(m_privateObject.Invoke("GetProductsByDepartmentAll", parameterTypes, arguments)));
        }

        /// <summary>
        /// Provides access to method GetProductsByDepartment on the shadowed type.
        /// </summary>
        /// <param name="request">An instance of type global::Telravex.Acs.Services.Messages.Products.GetProductsByDepartmentRequest to supply to the method.</param>
        /// <returns>An instance of type global::Telravex.Acs.Services.Messages.Products.ProductsResponse.</returns>
        [ShadowingAttribute("GetProductsByDepartment@1")]
        public global::Telravex.Acs.Services.Messages.Products.ProductsResponse GetProductsByDepartment(global::Telravex.Acs.Services.Messages.Products.GetProductsByDepartmentRequest request)
        {
            Type[] parameterTypes = new Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(global::Telravex.Acs.Services.Messages.Products.GetProductsByDepartmentRequest);
            arguments[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Products.ProductsResponse)(m_privateObject.Invoke("GetProductsByDepartment", parameterTypes, arguments)));
        }

        /// <summary>
        /// Provides access to method GetProductsByDepartmentAdmin on the shadowed type.
        /// </summary>
        /// <param name="request">An instance of type global::Telravex.Acs.Services.Messages.Products.GetProductsByDepartmentRequest to supply to the method.</param>
        /// <returns>An instance of type global::Telravex.Acs.Services.Messages.Products.ProductsResponse.</returns>
        [ShadowingAttribute("GetProductsByDepartmentAdmin@1")]
        public global::Telravex.Acs.Services.Messages.Products.ProductsResponse GetProductsByDepartmentAdmin(global::Telravex.Acs.Services.Messages.Products.GetProductsByDepartmentRequest request)
        {
            Type[] parameterTypes = new Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(global::Telravex.Acs.Services.Messages.Products.GetProductsByDepartmentRequest);
            arguments[0] = request;
            // This shares GetProductsByDepartmentRequest with GetProductsByDepartment. As with
            // GetActiveProduct, the name string alone selects the admin variant.
            return ((global::Telravex.Acs.Services.Messages.Products.ProductsResponse)(m_privateObject.Invoke("GetProductsByDepartmentAdmin", parameterTypes, arguments)));
        }

        /// <summary>
        /// Provides access to method GetProductsByManufacturer on the shadowed type.
        /// </summary>
        /// <param name="request">An instance of type global::Telravex.Acs.Services.Messages.Products.GetProductsByManufacturerRequest to supply to the method.</param>
        /// <returns>An instance of type global::Telravex.Acs.Services.Messages.Products.ProductsResponse.</returns>
        [ShadowingAttribute("GetProductsByManufacturer@1")]
        public global::Telravex.Acs.Services.Messages.Products.ProductsResponse GetProductsByManufacturer(global::Telravex.Acs.Services.Messages.Products.GetProductsByManufacturerRequest request)
        {
            Type[] parameterTypes = new Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(global::Telravex.Acs.Services.Messages.Products.GetProductsByManufacturerRequest);
            arguments[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Products.ProductsResponse)(m_privateObject.Invoke("GetProductsByManufacturer", parameterTypes, arguments)));
        }

        /// <summary>
        /// Provides access to method GetProductsModelNo on the shadowed type.
        /// </summary>
        /// <param name="request">An instance of type global::Telravex.Acs.Services.Messages.Products.GetProductsByManufacturerRequest to supply to the method.</param>
        /// <returns>An instance of type global::Telravex.Acs.Services.Messages.Products.ProductsResponse.</returns>
        [ShadowingAttribute("GetProductsModelNo@1")]
        public global::Telravex.Acs.Services.Messages.Products.ProductsResponse GetProductsModelNo(global::Telravex.Acs.Services.Messages.Products.GetProductsByManufacturerRequest request)
        {
            Type[] parameterTypes = new Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(global::Telravex.Acs.Services.Messages.Products.GetProductsByManufacturerRequest);
            arguments[0] = request;
            // This reuses GetProductsByManufacturerRequest rather than a request type of its own.
            // The name string is the only thing separating it from GetProductsByManufacturer.
            return ((global::Telravex.Acs.Services.Messages.Products.ProductsResponse)(m_privateObject.Invoke("GetProductsModelNo", parameterTypes, arguments)));
        }

        /// <summary>
        /// Provides access to method GetProductsDepartmentFeatured on the shadowed type.
        /// </summary>
        /// <param name="request">An instance of type global::Telravex.Acs.Services.Messages.Products.GetProductsDepartmentFeaturedRequest to supply to the method.</param>
        /// <returns>An instance of type global::Telravex.Acs.Services.Messages.Products.ProductsResponse.</returns>
        [ShadowingAttribute("GetProductsDepartmentFeatured@1")]
        public global::Telravex.Acs.Services.Messages.Products.ProductsResponse GetProductsDepartmentFeatured(global::Telravex.Acs.Services.Messages.Products.GetProductsDepartmentFeaturedRequest request)
        {
            Type[] parameterTypes = new Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(global::Telravex.Acs.Services.Messages.Products.GetProductsDepartmentFeaturedRequest);
            arguments[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Products.ProductsResponse)(m_privateObject.Invoke("GetProductsDepartmentFeatured", parameterTypes, arguments)));
        }

        /// <summary>
        /// Provides access to method GetProductsHomeFeatured on the shadowed type.
        /// </summary>
        /// <param name="request">An instance of type global::Telravex.Acs.Services.Messages.Products.GetProductsHomeFeaturedRequest to supply to the method.</param>
        /// <returns>An instance of type global::Telravex.Acs.Services.Messages.Products.ProductsResponse.</returns>
        [ShadowingAttribute("GetProductsHomeFeatured@1")]
        public global::Telravex.Acs.Services.Messages.Products.ProductsResponse GetProductsHomeFeatured(global::Telravex.Acs.Services.Messages.Products.GetProductsHomeFeaturedRequest request)
        {
            Type[] parameterTypes = new Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(global::Telravex.Acs.Services.Messages.Products.GetProductsHomeFeaturedRequest);
            arguments[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Products.ProductsResponse)(m_privateObject.Invoke("GetProductsHomeFeatured", parameterTypes, arguments)));
        }

        /// <summary>
        /// Provides access to method GetProductsNew on the shadowed type.
        /// </summary>
        /// <param name="request">An instance of type global::Telravex.Acs.Services.Messages.Products.GetProductsNewRequest to supply to the method.</param>
        /// <returns>An instance of type global::Telravex.Acs.Services.Messages.Products.ProductsResponse.</returns>
        [ShadowingAttribute("GetProductsNew@1")]
        public global::Telravex.Acs.Services.Messages.Products.ProductsResponse GetProductsNew(global::Telravex.Acs.Services.Messages.Products.GetProductsNewRequest request)
        {
            Type[] parameterTypes = new Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(global::Telravex.Acs.Services.Messages.Products.GetProductsNewRequest);
            arguments[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Products.ProductsResponse)(m_privateObject.Invoke("GetProductsNew", parameterTypes, arguments)));
        }

        /// <summary>
        /// Provides access to method GetProductsPurchasedInDateRange on the shadowed type.
        /// </summary>
        /// <param name="request">An instance of type global::Telravex.Acs.Services.Messages.Products.GetProductsPurchasedInDateRangeRequest to supply to the method.</param>
        /// <returns>An instance of type global::Telravex.Acs.Services.Messages.Products.ProductsResponse.</returns>
        [ShadowingAttribute("GetProductsPurchasedInDateRange@1")]
        public global::Telravex.Acs.Services.Messages.Products.ProductsResponse GetProductsPurchasedInDateRange(global::Telravex.Acs.Services.Messages.Products.GetProductsPurchasedInDateRangeRequest request)
        {
            Type[] parameterTypes = new Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(global::Telravex.Acs.Services.Messages.Products.GetProductsPurchasedInDateRangeRequest);
            arguments[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Products.ProductsResponse)(m_privateObject.Invoke("GetProductsPurchasedInDateRange", parameterTypes, arguments)));
        }

        /// <summary>
        /// Provides access to method GetRelatedProducts on the shadowed type.
        /// </summary>
        /// <param name="request">An instance of type global::Telravex.Acs.Services.Messages.Products.GetRelatedProductsRequest to supply to the method.</param>
        /// <returns>An instance of type global::Telravex.Acs.Services.Messages.Products.ProductsResponse.</returns>
        [ShadowingAttribute("GetRelatedProducts@1")]
        public global::Telravex.Acs.Services.Messages.Products.ProductsResponse GetRelatedProducts(global::Telravex.Acs.Services.Messages.Products.GetRelatedProductsRequest request)
        {
            Type[] parameterTypes = new Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(global::Telravex.Acs.Services.Messages.Products.GetRelatedProductsRequest);
            arguments[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Products.ProductsResponse)(m_privateObject.Invoke("GetRelatedProducts", parameterTypes, arguments)));
        }

        /// <summary>
        /// Provides access to method GetProductsGroupByProductId on the shadowed type.
        /// </summary>
        /// <param name="request">An instance of type global::Telravex.Acs.Services.Messages.Products.GetProductsGroupByProductIdRequest to supply to the method.</param>
        /// <returns>An instance of type global::Telravex.Acs.Services.Messages.Products.ProductsResponse.</returns>
        [ShadowingAttribute("GetProductsGroupByProductId@1")]
        public global::Telravex.Acs.Services.Messages.Products.ProductsResponse GetProductsGroupByProductId(global::Telravex.Acs.Services.Messages.Products.GetProductsGroupByProductIdRequest request)
        {
            Type[] parameterTypes = new Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(global::Telravex.Acs.Services.Messages.Products.GetProductsGroupByProductIdRequest);
            arguments[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Products.ProductsResponse)(m_privateObject.Invoke("GetProductsGroupByProductId", parameterTypes, arguments)));
        }

        /// <summary>
        /// Provides access to method GetProductsAlsoBought on the shadowed type.
        /// </summary>
        /// <param name="request">An instance of type global::Telravex.Acs.Services.Messages.Products.GetProductsAlsoBoughtRequest to supply to the method.</param>
        /// <returns>An instance of type global::Telravex.Acs.Services.Messages.Products.ProductsResponse.</returns>
        [ShadowingAttribute("GetProductsAlsoBought@1")]
        public global::Telravex.Acs.Services.Messages.Products.ProductsResponse GetProductsAlsoBought(global::Telravex.Acs.Services.Messages.Products.GetProductsAlsoBoughtRequest request)
        {
            Type[] parameterTypes = new Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(global::Telravex.Acs.Services.Messages.Products.GetProductsAlsoBoughtRequest);
            arguments[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Products.ProductsResponse)(m_privateObject.Invoke("GetProductsAlsoBought", parameterTypes, arguments)));
        }

        /// <summary>
        /// Provides access to method GetProductsTopSelling on the shadowed type.
        /// </summary>
        /// <param name="request">An instance of type global::Telravex.Acs.Services.Messages.Products.GetProductsTopSellingRequest to supply to the method.</param>
        /// <returns>An instance of type global::Telravex.Acs.Services.Messages.Products.ProductsResponse.</returns>
        [ShadowingAttribute("GetProductsTopSelling@1")]
        public global::Telravex.Acs.Services.Messages.Products.ProductsResponse GetProductsTopSelling(global::Telravex.Acs.Services.Messages.Products.GetProductsTopSellingRequest request)
        {
            Type[] parameterTypes = new Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(global::Telravex.Acs.Services.Messages.Products.GetProductsTopSellingRequest);
            arguments[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Products.ProductsResponse)(m_privateObject.Invoke("GetProductsTopSelling", parameterTypes, arguments)));
        }

        /// <summary>
        /// Provides access to method GetProductsOnSale on the shadowed type.
        /// </summary>
        /// <param name="request">An instance of type global::Telravex.Acs.Services.Messages.Products.GetProductsOnSaleRequest to supply to the method.</param>
        /// <returns>An instance of type global::Telravex.Acs.Services.Messages.Products.ProductsResponse.</returns>
        [ShadowingAttribute("GetProductsOnSale@1")]
        public global::Telravex.Acs.Services.Messages.Products.ProductsResponse GetProductsOnSale(global::Telravex.Acs.Services.Messages.Products.GetProductsOnSaleRequest request)
        {
            Type[] parameterTypes = new Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(global::Telravex.Acs.Services.Messages.Products.GetProductsOnSaleRequest);
            arguments[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Products.ProductsResponse)(m_privateObject.Invoke("GetProductsOnSale", parameterTypes, arguments)));
        }

        /// <summary>
        /// Provides access to method SearchProducts on the shadowed type.
        /// </summary>
        /// <param name="request">An instance of type global::Telravex.Acs.Services.Messages.Products.SearchProductsRequest to supply to the method.</param>
        /// <returns>An instance of type global::Telravex.Acs.Services.Messages.Products.ProductsResponse.</returns>
        [ShadowingAttribute("SearchProducts@1")]
        public global::Telravex.Acs.Services.Messages.Products.ProductsResponse SearchProducts(global::Telravex.Acs.Services.Messages.Products.SearchProductsRequest request)
        {
            Type[] parameterTypes = new Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(global::Telravex.Acs.Services.Messages.Products.SearchProductsRequest);
            arguments[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Products.ProductsResponse)(m_privateObject.Invoke("SearchProducts", parameterTypes, arguments)));
        }

        /// <summary>
        /// Provides access to method SearchActiveProducts on the shadowed type.
        /// </summary>
        /// <param name="request">An instance of type global::Telravex.Acs.Services.Messages.Products.SearchActiveProductsRequest to supply to the method.</param>
        /// <returns>An instance of type global::Telravex.Acs.Services.Messages.Products.ProductsResponse.</returns>
        [ShadowingAttribute("SearchActiveProducts@1")]
        public global::Telravex.Acs.Services.Messages.Products.ProductsResponse SearchActiveProducts(global::Telravex.Acs.Services.Messages.Products.SearchActiveProductsRequest request)
        {
            Type[] parameterTypes = new Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(global::Telravex.Acs.Services.Messages.Products.SearchActiveProductsRequest);
            arguments[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Products.ProductsResponse)(m_privateObject.Invoke("SearchActiveProducts", parameterTypes, arguments)));
        }

        /// <summary>
        /// Provides access to method SearchProductsByDepartment on the shadowed type.
        /// </summary>
        /// <param name="request">An instance of type global::Telravex.Acs.Services.Messages.Products.SearchProductsByDepartmentRequest to supply to the method.</param>
        /// <returns>An instance of type global::Telravex.Acs.Services.Messages.Products.ProductsResponse.</returns>
        [ShadowingAttribute("SearchProductsByDepartment@1")]
        public global::Telravex.Acs.Services.Messages.Products.ProductsResponse SearchProductsByDepartment(global::Telravex.Acs.Services.Messages.Products.SearchProductsByDepartmentRequest request)
        {
            Type[] parameterTypes = new Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(global::Telravex.Acs.Services.Messages.Products.SearchProductsByDepartmentRequest);
            arguments[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Products.ProductsResponse)(m_privateObject.Invoke("SearchProductsByDepartment", parameterTypes, arguments)));
        }

        /// <summary>
        /// Provides access to method SearchProductsByManufacturer on the shadowed type.
        /// </summary>
        /// <param name="request">An instance of type global::Telravex.Acs.Services.Messages.Products.SearchProductsByManufacturerRequest to supply to the method.</param>
        /// <returns>An instance of type global::Telravex.Acs.Services.Messages.Products.ProductsResponse.</returns>
        [ShadowingAttribute("SearchProductsByManufacturer@1")]
        public global::Telravex.Acs.Services.Messages.Products.ProductsResponse SearchProductsByManufacturer(global::Telravex.Acs.Services.Messages.Products.SearchProductsByManufacturerRequest request)
        {
            Type[] parameterTypes = new Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(global::Telravex.Acs.Services.Messages.Products.SearchProductsByManufacturerRequest);
            arguments[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Products.ProductsResponse)(m_privateObject.Invoke("SearchProductsByManufacturer", parameterTypes, arguments)));
        }

        /// <summary>
        /// Provides access to method SearchProductsByDepartmentAndManufacturer on the shadowed type.
        /// </summary>
        /// <param name="request">An instance of type global::Telravex.Acs.Services.Messages.Products.SearchProductsByDepartmentAndManufacturerRequest to supply to the method.</param>
        /// <returns>An instance of type global::Telravex.Acs.Services.Messages.Products.ProductsResponse.</returns>
        [ShadowingAttribute("SearchProductsByDepartmentAndManufacturer@1")]
        public global::Telravex.Acs.Services.Messages.Products.ProductsResponse SearchProductsByDepartmentAndManufacturer(global::Telravex.Acs.Services.Messages.Products.SearchProductsByDepartmentAndManufacturerRequest request)
        {
            Type[] parameterTypes = new Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(global::Telravex.Acs.Services.Messages.Products.SearchProductsByDepartmentAndManufacturerRequest);
            arguments[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Products.ProductsResponse)(m_privateObject.Invoke("SearchProductsByDepartmentAndManufacturer", parameterTypes, arguments)));
        }

        /// <summary>
        /// Provides access to method GetActiveProductsBySearch on the shadowed type.
        /// </summary>
        /// <param name="request">An instance of type global::Telravex.Acs.Services.Messages.Products.GetActiveProductsBySearchRequest to supply to the method.</param>
        /// <returns>An instance of type global::Telravex.Acs.Services.Messages.Products.GetActiveProductsBySearchResponse.</returns>
        [ShadowingAttribute("GetActiveProductsBySearch@1")]
        public global::Telravex.Acs.Services.Messages.Products.GetActiveProductsBySearchResponse GetActiveProductsBySearch(global::Telravex.Acs.Services.Messages.Products.GetActiveProductsBySearchRequest request)
        {
            Type[] parameterTypes = new Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(global::Telravex.Acs.Services.Messages.Products.GetActiveProductsBySearchRequest);
            arguments[0] = request;
            // Unlike the other search wrappers, this one returns its own response type,
            // GetActiveProductsBySearchResponse, not ProductsResponse.
            return ((global::Telravex.Acs.Services.Messages.Products.GetActiveProductsBySearchResponse)(m_privateObject.Invoke("GetActiveProductsBySearch", parameterTypes, arguments)));
        }

        /// <summary>
        /// Provides access to method GetDigitalDownloadsByProduct on the shadowed type.
        /// </summary>
        /// <param name="request">An instance of type global::Telravex.Acs.Services.Messages.Products.GetDigitalDownloadsByProductRequest to supply to the method.</param>
        /// <returns>An instance of type global::Telravex.Acs.Services.Messages.Products.GetDigitalDownloadsByProductResponse.</returns>
        [ShadowingAttribute("GetDigitalDownloadsByProduct@1")]
        public global::Telravex.Acs.Services.Messages.Products.GetDigitalDownloadsByProductResponse GetDigitalDownloadsByProduct(global::Telravex.Acs.Services.Messages.Products.GetDigitalDownloadsByProductRequest request)
        {
            Type[] parameterTypes = new Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(global::Telravex.Acs.Services.Messages.Products.GetDigitalDownloadsByProductRequest);
            arguments[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Products.GetDigitalDownloadsByProductResponse)(m_privateObject.Invoke("GetDigitalDownloadsByProduct", parameterTypes, arguments)));
        }

        /// <summary>
        /// Provides access to method UpdateInventories on the shadowed type.
        /// </summary>
        /// <param name="request">An instance of type global::Telravex.Acs.Services.Messages.Products.UpdateInventoriesRequest to supply to the method.</param>
        /// <returns>An instance of type global::Telravex.Acs.Services.Messages.Products.UpdateInventoriesResponse.</returns>
        [ShadowingAttribute("UpdateInventories@1")]
        public global::Telravex.Acs.Services.Messages.Products.UpdateInventoriesResponse UpdateInventories(global::Telravex.Acs.Services.Messages.Products.UpdateInventoriesRequest request)
        {
            Type[] parameterTypes = new Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(global::Telravex.Acs.Services.Messages.Products.UpdateInventoriesRequest);
            arguments[0] = request;
            // UpdateInventories and UpdateInventory differ only by the trailing "s" in both the
            // name string and the request type. Both must be changed together when editing either
            // wrapper.
            return ((global::Telravex.Acs.Services.Messages.Products.UpdateInventoriesResponse)(m_privateObject.Invoke("UpdateInventories", parameterTypes, arguments)));
        }

        /// <summary>
        /// Provides access to method UpdateInventory on the shadowed type.
        /// </summary>
        /// <param name="request">An instance of type global::Telravex.Acs.Services.Messages.Products.UpdateInventoryRequest to supply to the method.</param>
        /// <returns>An instance of type global::Telravex.Acs.Services.Messages.Products.UpdateInventoryResponse.</returns>
        [ShadowingAttribute("UpdateInventory@1")]
        public global::Telravex.Acs.Services.Messages.Products.UpdateInventoryResponse UpdateInventory(global::Telravex.Acs.Services.Messages.Products.UpdateInventoryRequest request)
        {
            Type[] parameterTypes = new Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(global::Telravex.Acs.Services.Messages.Products.UpdateInventoryRequest);
            arguments[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Products.UpdateInventoryResponse)(m_privateObject.Invoke("UpdateInventory", parameterTypes, arguments)));
        }

        /// <summary>
        /// Provides access to method GetInventories on the shadowed type.
        /// </summary>
        /// <param name="request">An instance of type global::Telravex.Acs.Services.Messages.Products.GetInventoriesRequest to supply to the method.</param>
        /// <returns>An instance of type global::Telravex.Acs.Services.Messages.Products.GetInventoriesResponse.</returns>
        [ShadowingAttribute("GetInventories@1")]
        public global::Telravex.Acs.Services.Messages.Products.GetInventoriesResponse GetInventories(global::Telravex.Acs.Services.Messages.Products.GetInventoriesRequest request)
        {
            Type[] parameterTypes = new Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(global::Telravex.Acs.Services.Messages.Products.GetInventoriesRequest);
            arguments[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Products.GetInventoriesResponse)(m_privateObject.Invoke("GetInventories", parameterTypes, arguments)));
        }

        /// <summary>
        /// Provides access to method RemoveInventory on the shadowed type.
        /// </summary>
        /// <param name="request">An instance of type global::Telravex.Acs.Services.Messages.Products.RemoveInventoryRequest to supply to the method.</param>
        /// <returns>An instance of type global::Telravex.Acs.Services.Messages.Products.RemoveInventoryResponse.</returns>
        [ShadowingAttribute("RemoveInventory@1")]
        public global::Telravex.Acs.Services.Messages.Products.RemoveInventoryResponse RemoveInventory(global::Telravex.Acs.Services.Messages.Products.RemoveInventoryRequest request)
        {
            Type[] parameterTypes = new Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(global::Telravex.Acs.Services.Messages.Products.RemoveInventoryRequest);
            arguments[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Products.RemoveInventoryResponse)(m_privateObject.Invoke("RemoveInventory", parameterTypes, arguments)));
        }

        /// <summary>
        /// Provides access to method SetProductImages on the shadowed type.
        /// </summary>
        /// <param name="request">An instance of type global::Telravex.Acs.Services.Messages.Products.SetProductImagesRequest to supply to the method.</param>
        /// <returns>An instance of type global::Telravex.Acs.Services.Messages.Products.SetProductImagesResponse.</returns>
        [ShadowingAttribute("SetProductImages@1")]
        public global::Telravex.Acs.Services.Messages.Products.SetProductImagesResponse SetProductImages(global::Telravex.Acs.Services.Messages.Products.SetProductImagesRequest request)
        {
            Type[] parameterTypes = new Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(global::Telravex.Acs.Services.Messages.Products.SetProductImagesRequest);
            arguments[0] = request;
            // SetProductImages and SetProductImage differ only by the trailing "s", the same way.
            // Keep the name string and the request type paired.
            return ((global::Telravex.Acs.Services.Messages.Products.SetProductImagesResponse)(m_privateObject.Invoke("SetProductImages", parameterTypes, arguments)));
        }

        /// <summary>
        /// Provides access to method SetProductImage on the shadowed type.
        /// </summary>
        /// <param name="request">An instance of type global::Telravex.Acs.Services.Messages.Products.SetProductImageRequest to supply to the method.</param>
        /// <returns>An instance of type global::Telravex.Acs.Services.Messages.Products.SetProductImageResponse.</returns>
        [ShadowingAttribute("SetProductImage@1")]
        public global::Telravex.Acs.Services.Messages.Products.SetProductImageResponse SetProductImage(global::Telravex.Acs.Services.Messages.Products.SetProductImageRequest request)
        {
            Type[] parameterTypes = new Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(global::Telravex.Acs.Services.Messages.Products.SetProductImageRequest);
            arguments[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Products.SetProductImageResponse)(m_privateObject.Invoke("SetProductImage", parameterTypes, arguments)));
        }

        /// <summary>
        /// Provides access to method RemoveProductImage on the shadowed type.
        /// </summary>
        /// <param name="request">An instance of type global::Telravex.Acs.Services.Messages.Products.RemoveProductImageRequest to supply to the method.</param>
        /// <returns>An instance of type global::Telravex.Acs.Services.Messages.Products.RemoveProductImageResponse.</returns>
        [ShadowingAttribute("RemoveProductImage@1")]
        public global::Telravex.Acs.Services.Messages.Products.RemoveProductImageResponse RemoveProductImage(global::Telravex.Acs.Services.Messages.Products.RemoveProductImageRequest request)
        {
            Type[] parameterTypes = new Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(global::Telravex.Acs.Services.Messages.Products.RemoveProductImageRequest);
            arguments[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Products.RemoveProductImageResponse)(m_privateObject.Invoke("RemoveProductImage", parameterTypes, arguments)));
        }

        /// <summary>
        /// Provides access to method CreateProductDigitalDownload on the shadowed type.
        /// </summary>
        /// <param name="request">An instance of type global::Telravex.Acs.Services.Messages.Products.CreateProductDigitalDownloadRequest to supply to the method.</param>
        /// <returns>An instance of type global::Telravex.Acs.Services.Messages.Products.CreateProductDigitalDownloadResponse.</returns>
        [ShadowingAttribute("CreateProductDigitalDownload@1")]
        public global::Telravex.Acs.Services.Messages.Products.CreateProductDigitalDownloadResponse CreateProductDigitalDownload(global::Telravex.Acs.Services.Messages.Products.CreateProductDigitalDownloadRequest request)
        {
            Type[] parameterTypes = new Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(global::Telravex.Acs.Services.Messages.Products.CreateProductDigitalDownloadRequest);
            arguments[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Products.CreateProductDigitalDownloadResponse)(m_privateObject.Invoke("CreateProductDigitalDownload", parameterTypes, arguments)));
        }

        /// <summary>
        /// Provides access to method UpdateProductDigitalDownload on the shadowed type.
        /// </summary>
        /// <param name="request">An instance of type global::Telravex.Acs.Services.Messages.Products.UpdateProductDigitalDownloadRequest to supply to the method.</param>
        /// <returns>An instance of type global::Telravex.Acs.Services.Messages.Products.UpdateProductDigitalDownloadResponse.</returns>
        [ShadowingAttribute("UpdateProductDigitalDownload@1")]
        public global::Telravex.Acs.Services.Messages.Products.UpdateProductDigitalDownloadResponse UpdateProductDigitalDownload(global::Telravex.Acs.Services.Messages.Products.UpdateProductDigitalDownloadRequest request)
        {
            Type[] parameterTypes = new Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(global::Telravex.Acs.Services.Messages.Products.UpdateProductDigitalDownloadRequest);
            arguments[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Products.UpdateProductDigitalDownloadResponse)(m_privateObject.Invoke("UpdateProductDigitalDownload", parameterTypes, arguments)));
        }

        /// <summary>
        /// Provides access to method GetPredictiveSearchResults on the shadowed type.
        /// </summary>
        /// <param name="request">An instance of type global::Telravex.Acs.Services.Messages.Products.GetPredictiveSearchResultsRequest to supply to the method.</param>
        /// <returns>An instance of type global::Telravex.Acs.Services.Messages.Products.GetPredictiveSearchResultsResponse.</returns>
        [ShadowingAttribute("GetPredictiveSearchResults@1")]
        public global::Telravex.Acs.Services.Messages.Products.GetPredictiveSearchResultsResponse GetPredictiveSearchResults(global::Telravex.Acs.Services.Messages.Products.GetPredictiveSearchResultsRequest request)
        {
            Type[] parameterTypes = new Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(global::Telravex.Acs.Services.Messages.Products.GetPredictiveSearchResultsRequest);
            arguments[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Products.GetPredictiveSearchResultsResponse)(m_privateObject.Invoke("GetPredictiveSearchResults", parameterTypes, arguments)));
        }

        /// <summary>
        /// Provides access to method GetProductsByTypeName on the shadowed type.
        /// </summary>
        /// <param name="request">An instance of type global::Telravex.Acs.Services.Messages.Products.GetProductsByTypeNameRequest to supply to the method.</param>
        /// <returns>An instance of type global::Telravex.Acs.Services.Messages.Products.GetProductsByTypeNameResponse.</returns>
        [ShadowingAttribute("GetProductsByTypeName@1")]
        public global::Telravex.Acs.Services.Messages.Products.GetProductsByTypeNameResponse GetProductsByTypeName(global::Telravex.Acs.Services.Messages.Products.GetProductsByTypeNameRequest request)
        {
            Type[] parameterTypes = new Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(global::Telravex.Acs.Services.Messages.Products.GetProductsByTypeNameRequest);
            arguments[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Products.GetProductsByTypeNameResponse)(m_privateObject.Invoke("GetProductsByTypeName", parameterTypes, arguments)));
        }

        /// <summary>
        /// Provides access to method GetActiveProductsByIds on the shadowed type.
        /// </summary>
        /// <param name="request">An instance of type global::Telravex.Acs.Services.Messages.Products.GetActiveProductsByIdsRequest to supply to the method.</param>
        /// <returns>An instance of type global::Telravex.Acs.Services.Messages.Products.ProductsResponse.</returns>
        [ShadowingAttribute("GetActiveProductsByIds@1")]
        public global::Telravex.Acs.Services.Messages.Products.ProductsResponse GetActiveProductsByIds(global::Telravex.Acs.Services.Messages.Products.GetActiveProductsByIdsRequest request)
        {
            Type[] parameterTypes = new Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(global::Telravex.Acs.Services.Messages.Products.GetActiveProductsByIdsRequest);
            arguments[0] = request;
            // This returns ProductsResponse even though its request type has a dedicated name.
            // Assertions should cast to that shared type.
            return ((global::Telravex.Acs.Services.Messages.Products.ProductsResponse)(m_privateObject.Invoke("GetActiveProductsByIds", parameterTypes, arguments)));
        }

        /// <summary>
        /// Provides access to method GetProductsComparison on the shadowed type.
        /// </summary>
        /// <param name="request">An instance of type global::Telravex.Acs.Services.Messages.Products.GetProductsComparisonRequest to supply to the method.</param>
        /// <returns>An instance of type global::Telravex.Acs.Services.Messages.Products.GetProductsComparisonResponse.</returns>
        [ShadowingAttribute("GetProductsComparison@1")]
        public global::Telravex.Acs.Services.Messages.Products.GetProductsComparisonResponse GetProductsComparison(global::Telravex.Acs.Services.Messages.Products.GetProductsComparisonRequest request)
        {
            Type[] parameterTypes = new Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(global::Telravex.Acs.Services.Messages.Products.GetProductsComparisonRequest);
            arguments[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Products.GetProductsComparisonResponse)(m_privateObject.Invoke("GetProductsComparison", parameterTypes, arguments)));
        }

        /// <summary>
        /// Provides access to method GetProductImages on the shadowed type.
        /// </summary>
        /// <param name="request">An instance of type global::Telravex.Acs.Services.Messages.Products.GetProductImagesRequest to supply to the method.</param>
        /// <returns>An instance of type global::Telravex.Acs.Services.Messages.Products.GetProductImagesResponse.</returns>
        [ShadowingAttribute("GetProductImages@1")]
        public global::Telravex.Acs.Services.Messages.Products.GetProductImagesResponse GetProductImages(global::Telravex.Acs.Services.Messages.Products.GetProductImagesRequest request)
        {
            Type[] parameterTypes = new Type[1];
            object[] arguments = new object[1];
            parameterTypes[0] = typeof(global::Telravex.Acs.Services.Messages.Products.GetProductImagesRequest);
            arguments[0] = request;
            return ((global::Telravex.Acs.Services.Messages.Products.GetProductImagesResponse)(m_privateObject.Invoke("GetProductImages", parameterTypes, arguments)));
        }
    }
}
