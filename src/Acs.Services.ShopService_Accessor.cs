/*
 * Lets tests call the members of the ShopService type in the EntityServices assembly through
 * MSTest's PrivateType and PrivateObject reflection helpers. A static PrivateType is built once in
 * the static constructor and names the target type. AttachShadow and the public constructor wrap a
 * service instance in a PrivateObject, which is handed to the BaseShadow base. Each forwarding
 * method puts its one request into a one-element argument array, with a matching one-element
 * parameter-type array, and calls Invoke by method name. It then casts the returned object to the
 * declared response type. No call order is needed beyond having a wrapped instance, because the
 * type handle exists before any member can be reached.
 */
namespace Telravex.Acs.Services
{
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using System;
    
    
    /// <summary>
    /// The attribute carries the full name of the mirrored type, the same type name given to the
    /// PrivateType in the static constructor. If the service type is moved or renamed, both strings
    /// must change together.
    /// </summary>
    [ShadowingAttribute("Telravex.Acs.Services.ShopService")]
    public class ShopService_Accessor : BaseShadow, IShopService
    {
        /// <summary>
        /// This field is shared by every accessor instance and by AttachShadow, and it identifies
        /// the target type for reflection lookups. In this class it is assigned only in the static
        /// constructor.
        /// </summary>
        protected static PrivateType m_privateType;
        /// <summary>
        /// The runtime runs this once, before the first static member is accessed or the first
        /// instance is created, so ShadowedType and AttachShadow never see the field unset. Any
        /// exception thrown while building the PrivateType surfaces as a
        /// TypeInitializationException on first use of this class, and the class then stays
        /// unusable for the rest of the process.
        /// </summary>
        static ShopService_Accessor()
        {
            // The first argument is an assembly display name and the second is the type's full
            // name. Both must resolve in the test process, or the static constructor fails as
            // described above.
            m_privateType = new PrivateType("Telravex.Acs.EntityServices, Version=0.0.0.0, Culture=neutral, PublicKeyToken=null", "Telravex.Acs.Services.ShopService");
        }

        /// <summary>
        /// The body is empty, so the forwarding methods depend entirely on the inherited
        /// m_privateObject that comes from this argument through the base constructor. Callers must
        /// pass a wrapper around an object that actually has the ShopService methods invoked below.
        /// </summary>
        public ShopService_Accessor(PrivateObject privateObject) : 
            base(privateObject)
        {
          }

        /// <summary>
        /// This property exposes the same PrivateType that AttachShadow uses. Tests can use it to
        /// reach the service type's static members through PrivateType's own methods, which this
        /// accessor does not forward.
        /// </summary>
        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }

        /// <summary>
        /// Wraps an existing service instance so a test can drive it through this accessor. The
        /// PrivateObject is built with m_privateType, so member lookups go through the type named
        /// in the static constructor. Each call returns a new accessor around the same target
        /// object, and state changes made through one accessor are visible through any other.
        /// </summary>
        public static ShopService_Accessor AttachShadow(object target)
        {
             return new ShopService_Accessor(new PrivateObject(target, m_privateType));
        }

        /// <summary>
        /// Forwards to CreateShop on the wrapped instance. The explicit parameter-type array lets
        /// Invoke pick the method by declared type. This still works when request is null, in which
        /// case no runtime type could be read from the argument itself.
        /// </summary>
        [ShadowingAttribute("CreateShop@1")]
        public Telravex.Acs.Services.Messages.Shops.CreateShopResponse CreateShop(Telravex.Acs.Services.Messages.Shops.CreateShopRequest request)
        {
            // Both arrays have exactly one slot because the target method takes one parameter.
            // Index 0 of args must line up with index 0 of paramTypes for the match to succeed.
            object[] args = new object[1];
            Type[] paramTypes = new Type[1];
            paramTypes[0] = typeof(Telravex.Acs.Services.Messages.Shops.CreateShopRequest);
            args[0] = request;
            // Invoke returns object, and this cast restores the declared response type. A returned
            // value of any other type would throw InvalidCastException here, in the accessor,
            // rather than inside the service.
            return ((Telravex.Acs.Services.Messages.Shops.CreateShopResponse)(m_privateObject.Invoke("CreateShop", paramTypes, args)));
        }

        /// <summary>
        /// Uses the same one-argument forwarding as CreateShop. The string passed to Invoke must
        /// match the target method's name exactly, because lookup is by name plus the
        /// parameter-type array.
        /// </summary>
        [ShadowingAttribute("UpdateShop@1")]
        public Telravex.Acs.Services.Messages.Shops.UpdateShopResponse UpdateShop(Telravex.Acs.Services.Messages.Shops.UpdateShopRequest request)
        {
            object[] args = new object[1];
            Type[] paramTypes = new Type[1];
            paramTypes[0] = typeof(Telravex.Acs.Services.Messages.Shops.UpdateShopRequest);
            args[0] = request;
            return ((Telravex.Acs.Services.Messages.Shops.UpdateShopResponse)(m_privateObject.Invoke("UpdateShop", paramTypes, args)));
        }

        /// <summary>
        /// Forwards the delete unchanged. The accessor does no checking of request, so any
        /// validation of missing or invalid fields happens only in the service method it reaches.
        /// </summary>
        [ShadowingAttribute("DeleteShop@1")]
        public Telravex.Acs.Services.Messages.Shops.DeleteShopResponse DeleteShop(Telravex.Acs.Services.Messages.Shops.DeleteShopRequest request)
        {
            object[] args = new object[1];
            Type[] paramTypes = new Type[1];
            paramTypes[0] = typeof(Telravex.Acs.Services.Messages.Shops.DeleteShopRequest);
            args[0] = request;
            return ((Telravex.Acs.Services.Messages.Shops.DeleteShopResponse)(m_privateObject.Invoke("DeleteShop", paramTypes, args)));
        }

        /// <summary>
        /// Returns ShopResponse, the same type that GetShopByName and GetShopByUrl cast to. Only
        /// the request type and the method name tell the three lookups apart.
        /// </summary>
        [ShadowingAttribute("GetShop@1")]
        public Telravex.Acs.Services.Messages.Shops.ShopResponse GetShop(Telravex.Acs.Services.Messages.Shops.GetShopRequest request)
        {
            object[] args = new object[1];
            Type[] paramTypes = new Type[1];
            paramTypes[0] = typeof(Telravex.Acs.Services.Messages.Shops.GetShopRequest);
            args[0] = request;
            return ((Telravex.Acs.Services.Messages.Shops.ShopResponse)(m_privateObject.Invoke("GetShop", paramTypes, args)));
        }

        /// <summary>
        /// Takes a GetShopByNameRequest and returns ShopResponse. The request object is passed
        /// through as is, so any name matching rules belong to the service.
        /// </summary>
        [ShadowingAttribute("GetShopByName@1")]
        public Telravex.Acs.Services.Messages.Shops.ShopResponse GetShopByName(Telravex.Acs.Services.Messages.Shops.GetShopByNameRequest request)
        {
            object[] args = new object[1];
            Type[] paramTypes = new Type[1];
            paramTypes[0] = typeof(Telravex.Acs.Services.Messages.Shops.GetShopByNameRequest);
            args[0] = request;
            return ((Telravex.Acs.Services.Messages.Shops.ShopResponse)(m_privateObject.Invoke("GetShopByName", paramTypes, args)));
        }

        /// <summary>
        /// Takes a GetShopByNameRequest, the same type as GetShopByName. The two wrappers therefore
        /// build identical parameter-type arrays, and Invoke tells them apart only by the
        /// method-name string. The service's GetShopByUrl must declare that same parameter type for
        /// the lookup to find it.
        /// </summary>
        [ShadowingAttribute("GetShopByUrl@1")]
        public Telravex.Acs.Services.Messages.Shops.ShopResponse GetShopByUrl(Telravex.Acs.Services.Messages.Shops.GetShopByNameRequest request)
        {
            object[] args = new object[1];
            Type[] paramTypes = new Type[1];
            // Invoke matches on this array, not on the C# signature of this wrapper. If the
            // parameter type declared above changes, this typeof must change with it.
            paramTypes[0] = typeof(Telravex.Acs.Services.Messages.Shops.GetShopByNameRequest);
            args[0] = request;
            return ((Telravex.Acs.Services.Messages.Shops.ShopResponse)(m_privateObject.Invoke("GetShopByUrl", paramTypes, args)));
        }

        /// <summary>
        /// Configuration reads and writes all follow the single-request shape. The accessor keeps
        /// no state between calls, so creating a configuration and then reading it back runs
        /// entirely through the wrapped service instance.
        /// </summary>
        [ShadowingAttribute("GetShopConfigurationByKey@1")]
        public Telravex.Acs.Services.Messages.Shops.GetShopConfigurationByKeyResponse GetShopConfigurationByKey(Telravex.Acs.Services.Messages.Shops.GetShopConfigurationByKeyRequest request)
        {
            object[] args = new object[1];
            Type[] paramTypes = new Type[1];
            paramTypes[0] = typeof(Telravex.Acs.Services.Messages.Shops.GetShopConfigurationByKeyRequest);
            args[0] = request;
            return ((Telravex.Acs.Services.Messages.Shops.GetShopConfigurationByKeyResponse)(m_privateObject.Invoke("GetShopConfigurationByKey", paramTypes, args)));
        }

        /// <summary>
        /// This is distinct from GetShopConfigurationsByShop below. Each has its own request and
        /// response types, so their parameter-type arrays differ as well as their names.
        /// </summary>
        [ShadowingAttribute("GetShopConfigurationsByShopAndType@1")]
        public Telravex.Acs.Services.Messages.Shops.GetShopConfigurationsByShopAndTypeResponse GetShopConfigurationsByShopAndType(Telravex.Acs.Services.Messages.Shops.GetShopConfigurationsByShopAndTypeRequest request)
        {
            object[] args = new object[1];
            Type[] paramTypes = new Type[1];
            paramTypes[0] = typeof(Telravex.Acs.Services.Messages.Shops.GetShopConfigurationsByShopAndTypeRequest);
            args[0] = request;
            return ((Telravex.Acs.Services.Messages.Shops.GetShopConfigurationsByShopAndTypeResponse)(m_privateObject.Invoke("GetShopConfigurationsByShopAndType", paramTypes, args)));
        }

        /// <summary>
        /// Returns its own response type, separate from the by-shop-and-type variant above, even
        /// though both look up configurations for a shop.
        /// </summary>
        [ShadowingAttribute("GetShopConfigurationsByShop@1")]
        public Telravex.Acs.Services.Messages.Shops.GetShopConfigurationsByShopResponse GetShopConfigurationsByShop(Telravex.Acs.Services.Messages.Shops.GetShopConfigurationsByShopRequest request)
        {
            object[] args = new object[1];
            Type[] paramTypes = new Type[1];
            paramTypes[0] = typeof(Telravex.Acs.Services.Messages.Shops.GetShopConfigurationsByShopRequest);
            args[0] = request;
            return ((Telravex.Acs.Services.Messages.Shops.GetShopConfigurationsByShopResponse)(m_privateObject.Invoke("GetShopConfigurationsByShop", paramTypes, args)));
        }

        /// <summary>
        /// Looks up a single configuration through its own request type. A missing or unknown id is
        /// handled however the service handles it, since the accessor only casts what comes back.
        /// </summary>
        [ShadowingAttribute("GetShopConfigurationById@1")]
        public Telravex.Acs.Services.Messages.Shops.GetShopConfigurationByIdResponse GetShopConfigurationById(Telravex.Acs.Services.Messages.Shops.GetShopConfigurationByIdRequest request)
        {
            object[] args = new object[1];
            Type[] paramTypes = new Type[1];
            paramTypes[0] = typeof(Telravex.Acs.Services.Messages.Shops.GetShopConfigurationByIdRequest);
            args[0] = request;
            return ((Telravex.Acs.Services.Messages.Shops.GetShopConfigurationByIdResponse)(m_privateObject.Invoke("GetShopConfigurationById", paramTypes, args)));
        }

        /// <summary>
        /// Forwards creation of a configuration entry. The wrapper adds no defaults to the request,
        /// so the test must fill in every field the service expects.
        /// </summary>
        [ShadowingAttribute("CreateShopConfiguration@1")]
        public Telravex.Acs.Services.Messages.Shops.CreateShopConfigurationResponse CreateShopConfiguration(Telravex.Acs.Services.Messages.Shops.CreateShopConfigurationRequest request)
        {
            object[] args = new object[1];
            Type[] paramTypes = new Type[1];
            paramTypes[0] = typeof(Telravex.Acs.Services.Messages.Shops.CreateShopConfigurationRequest);
            args[0] = request;
            return ((Telravex.Acs.Services.Messages.Shops.CreateShopConfigurationResponse)(m_privateObject.Invoke("CreateShopConfiguration", paramTypes, args)));
        }

        /// <summary>
        /// Forwards an update using the same pattern as CreateShopConfiguration. Only the method
        /// name and the request and response types change.
        /// </summary>
        [ShadowingAttribute("UpdateShopConfiguration@1")]
        public Telravex.Acs.Services.Messages.Shops.UpdateShopConfigurationResponse UpdateShopConfiguration(Telravex.Acs.Services.Messages.Shops.UpdateShopConfigurationRequest request)
        {
            object[] args = new object[1];
            Type[] paramTypes = new Type[1];
            paramTypes[0] = typeof(Telravex.Acs.Services.Messages.Shops.UpdateShopConfigurationRequest);
            args[0] = request;
            return ((Telravex.Acs.Services.Messages.Shops.UpdateShopConfigurationResponse)(m_privateObject.Invoke("UpdateShopConfiguration", paramTypes, args)));
        }

        /// <summary>
        /// Forwards the delete of a configuration entry. The response type is specific to this
        /// method, so the cast fails if the service returns anything else.
        /// </summary>
        [ShadowingAttribute("DeleteShopConfiguration@1")]
        public Telravex.Acs.Services.Messages.Shops.DeleteShopConfigurationResponse DeleteShopConfiguration(Telravex.Acs.Services.Messages.Shops.DeleteShopConfigurationRequest request)
        {
            object[] args = new object[1];
            Type[] paramTypes = new Type[1];
            paramTypes[0] = typeof(Telravex.Acs.Services.Messages.Shops.DeleteShopConfigurationRequest);
            args[0] = request;
            return ((Telravex.Acs.Services.Messages.Shops.DeleteShopConfigurationResponse)(m_privateObject.Invoke("DeleteShopConfiguration", paramTypes, args)));
        }

        /// <summary>
        /// Returns GetShopReportsResponse for the request passed in. Any filtering or listing of
        /// reports is done by the service, not by this wrapper.
        /// </summary>
        [ShadowingAttribute("GetShopReports@1")]
        public Telravex.Acs.Services.Messages.Shops.GetShopReportsResponse GetShopReports(Telravex.Acs.Services.Messages.Shops.GetShopReportsRequest request)
        {
            object[] args = new object[1];
            Type[] paramTypes = new Type[1];
            paramTypes[0] = typeof(Telravex.Acs.Services.Messages.Shops.GetShopReportsRequest);
            args[0] = request;
            return ((Telravex.Acs.Services.Messages.Shops.GetShopReportsResponse)(m_privateObject.Invoke("GetShopReports", paramTypes, args)));
        }

        /// <summary>
        /// Single-report lookup by name, with its own request and response types, separate from
        /// GetShopReports above.
        /// </summary>
        [ShadowingAttribute("GetShopReportByName@1")]
        public Telravex.Acs.Services.Messages.Shops.GetShopReportByNameResponse GetShopReportByName(Telravex.Acs.Services.Messages.Shops.GetShopReportByNameRequest request)
        {
            object[] args = new object[1];
            Type[] paramTypes = new Type[1];
            paramTypes[0] = typeof(Telravex.Acs.Services.Messages.Shops.GetShopReportByNameRequest);
            args[0] = request;
            return ((Telravex.Acs.Services.Messages.Shops.GetShopReportByNameResponse)(m_privateObject.Invoke("GetShopReportByName", paramTypes, args)));
        }

        /// <summary>
        /// GetShops, GetShopsAll and SearchShops all cast to ShopsResponse. They differ in request
        /// type and in the name passed to Invoke.
        /// </summary>
        [ShadowingAttribute("GetShops@1")]
        public Telravex.Acs.Services.Messages.Shops.ShopsResponse GetShops(Telravex.Acs.Services.Messages.Shops.GetShopsRequest request)
        {
            object[] args = new object[1];
            Type[] paramTypes = new Type[1];
            paramTypes[0] = typeof(Telravex.Acs.Services.Messages.Shops.GetShopsRequest);
            args[0] = request;
            return ((Telravex.Acs.Services.Messages.Shops.ShopsResponse)(m_privateObject.Invoke("GetShops", paramTypes, args)));
        }

        /// <summary>
        /// Uses a dedicated GetShopsAllRequest type, so its parameter-type array differs from that
        /// of GetShops even though both return ShopsResponse.
        /// </summary>
        [ShadowingAttribute("GetShopsAll@1")]
        public Telravex.Acs.Services.Messages.Shops.ShopsResponse GetShopsAll(Telravex.Acs.Services.Messages.Shops.GetShopsAllRequest request)
        {
            object[] args = new object[1];
            Type[] paramTypes = new Type[1];
            paramTypes[0] = typeof(Telravex.Acs.Services.Messages.Shops.GetShopsAllRequest);
            args[0] = request;
            return ((Telravex.Acs.Services.Messages.Shops.ShopsResponse)(m_privateObject.Invoke("GetShopsAll", paramTypes, args)));
        }

        /// <summary>
        /// Forwards a search request and returns ShopsResponse, the same list type that GetShops
        /// and GetShopsAll return.
        /// </summary>
        [ShadowingAttribute("SearchShops@1")]
        public Telravex.Acs.Services.Messages.Shops.ShopsResponse SearchShops(Telravex.Acs.Services.Messages.Shops.SearchShopsRequest request)
        {
            object[] args = new object[1];
            Type[] paramTypes = new Type[1];
            paramTypes[0] = typeof(Telravex.Acs.Services.Messages.Shops.SearchShopsRequest);
            args[0] = request;
            return ((Telravex.Acs.Services.Messages.Shops.ShopsResponse)(m_privateObject.Invoke("SearchShops", paramTypes, args)));
        }

        /// <summary>
        /// AddLocale, ChangeLocale and RemoveLocale each forward one request to the method of the
        /// same name. Each has its own request and response pair.
        /// </summary>
        [ShadowingAttribute("AddLocale@1")]
        public Telravex.Acs.Services.Messages.Shops.AddLocaleResponse AddLocale(Telravex.Acs.Services.Messages.Shops.AddLocaleRequest request)
        {
            object[] args = new object[1];
            Type[] paramTypes = new Type[1];
            paramTypes[0] = typeof(Telravex.Acs.Services.Messages.Shops.AddLocaleRequest);
            args[0] = request;
            return ((Telravex.Acs.Services.Messages.Shops.AddLocaleResponse)(m_privateObject.Invoke("AddLocale", paramTypes, args)));
        }

        /// <summary>
        /// Forwards a locale change. Each call goes straight to the service, and any ordering
        /// between adding, changing and removing a locale is left to the caller and the service.
        /// </summary>
        [ShadowingAttribute("ChangeLocale@1")]
        public Telravex.Acs.Services.Messages.Shops.ChangeLocaleResponse ChangeLocale(Telravex.Acs.Services.Messages.Shops.ChangeLocaleRequest request)
        {
            object[] args = new object[1];
            Type[] paramTypes = new Type[1];
            paramTypes[0] = typeof(Telravex.Acs.Services.Messages.Shops.ChangeLocaleRequest);
            args[0] = request;
            return ((Telravex.Acs.Services.Messages.Shops.ChangeLocaleResponse)(m_privateObject.Invoke("ChangeLocale", paramTypes, args)));
        }

        /// <summary>
        /// Forwards removal of a locale and casts to RemoveLocaleResponse.
        /// </summary>
        [ShadowingAttribute("RemoveLocale@1")]
        public Telravex.Acs.Services.Messages.Shops.RemoveLocaleResponse RemoveLocale(Telravex.Acs.Services.Messages.Shops.RemoveLocaleRequest request)
        {
            object[] args = new object[1];
            Type[] paramTypes = new Type[1];
            paramTypes[0] = typeof(Telravex.Acs.Services.Messages.Shops.RemoveLocaleRequest);
            args[0] = request;
            return ((Telravex.Acs.Services.Messages.Shops.RemoveLocaleResponse)(m_privateObject.Invoke("RemoveLocale", paramTypes, args)));
        }

        /// <summary>
        /// Forwards an AddActivityRequest and returns AddActivityResponse. No result is cached
        /// between calls.
        /// </summary>
        [ShadowingAttribute("AddActivity@1")]
        public Telravex.Acs.Services.Messages.Shops.AddActivityResponse AddActivity(Telravex.Acs.Services.Messages.Shops.AddActivityRequest request)
        {
            object[] args = new object[1];
            Type[] paramTypes = new Type[1];
            paramTypes[0] = typeof(Telravex.Acs.Services.Messages.Shops.AddActivityRequest);
            args[0] = request;
            return ((Telravex.Acs.Services.Messages.Shops.AddActivityResponse)(m_privateObject.Invoke("AddActivity", paramTypes, args)));
        }

        /// <summary>
        /// Import-related calls start here: the schema lookup, the sample rows and the import
        /// itself. Each is a separate Invoke with its own request type.
        /// </summary>
        [ShadowingAttribute("GetImportSchemaByType@1")]
        public Telravex.Acs.Services.Messages.Shops.GetImportSchemaByTypeResponse GetImportSchemaByType(Telravex.Acs.Services.Messages.Shops.GetImportSchemaByTypeRequest request)
        {
            object[] args = new object[1];
            Type[] paramTypes = new Type[1];
            paramTypes[0] = typeof(Telravex.Acs.Services.Messages.Shops.GetImportSchemaByTypeRequest);
            args[0] = request;
            return ((Telravex.Acs.Services.Messages.Shops.GetImportSchemaByTypeResponse)(m_privateObject.Invoke("GetImportSchemaByType", paramTypes, args)));
        }

        /// <summary>
        /// Returns GetImportSampleRowsResponse for the given request, using the same
        /// single-argument pattern.
        /// </summary>
        [ShadowingAttribute("GetImportSampleRows@1")]
        public Telravex.Acs.Services.Messages.Shops.GetImportSampleRowsResponse GetImportSampleRows(Telravex.Acs.Services.Messages.Shops.GetImportSampleRowsRequest request)
        {
            object[] args = new object[1];
            Type[] paramTypes = new Type[1];
            paramTypes[0] = typeof(Telravex.Acs.Services.Messages.Shops.GetImportSampleRowsRequest);
            args[0] = request;
            return ((Telravex.Acs.Services.Messages.Shops.GetImportSampleRowsResponse)(m_privateObject.Invoke("GetImportSampleRows", paramTypes, args)));
        }

        /// <summary>
        /// DoImport returns void, so no cast is made. A test can see the import's effect only
        /// through side effects or through other calls on the wrapped instance.
        /// </summary>
        [ShadowingAttribute("DoImport@1")]
        public void DoImport(Telravex.Acs.Services.Messages.Shops.DoImportRequest request)
        {
            object[] args = new object[1];
            Type[] paramTypes = new Type[1];
            paramTypes[0] = typeof(Telravex.Acs.Services.Messages.Shops.DoImportRequest);
            args[0] = request;
            // The object returned by Invoke is discarded here because the target method has no
            // return value.
            m_privateObject.Invoke("DoImport", paramTypes, args);
        }

        /// <summary>
        /// GetActivePageAnchorsBySearch, GetActivePageAnchorsByPanes and GetActivePageAnchorByName
        /// each forward to the method of the same name, and each has a distinct request type in its
        /// parameter array.
        /// </summary>
        [ShadowingAttribute("GetActivePageAnchorsBySearch@1")]
        public Telravex.Acs.Services.Messages.Shops.GetActivePageAnchorsBySearchResponse GetActivePageAnchorsBySearch(Telravex.Acs.Services.Messages.Shops.GetActivePageAnchorsBySearchRequest request)
        {
            object[] args = new object[1];
            Type[] paramTypes = new Type[1];
            paramTypes[0] = typeof(Telravex.Acs.Services.Messages.Shops.GetActivePageAnchorsBySearchRequest);
            args[0] = request;
            return ((Telravex.Acs.Services.Messages.Shops.GetActivePageAnchorsBySearchResponse)(m_privateObject.Invoke("GetActivePageAnchorsBySearch", paramTypes, args)));
        }

        /// <summary>
        /// Same forwarding pattern, with GetActivePageAnchorsByPanesRequest as the declared
        /// parameter type for the lookup.
        /// </summary>
        [ShadowingAttribute("GetActivePageAnchorsByPanes@1")]
        public Telravex.Acs.Services.Messages.Shops.GetActivePageAnchorsByPanesResponse GetActivePageAnchorsByPanes(Telravex.Acs.Services.Messages.Shops.GetActivePageAnchorsByPanesRequest request)
        {
            object[] args = new object[1];
            Type[] paramTypes = new Type[1];
            paramTypes[0] = typeof(Telravex.Acs.Services.Messages.Shops.GetActivePageAnchorsByPanesRequest);
            args[0] = request;
            return ((Telravex.Acs.Services.Messages.Shops.GetActivePageAnchorsByPanesResponse)(m_privateObject.Invoke("GetActivePageAnchorsByPanes", paramTypes, args)));
        }

        /// <summary>
        /// Single-anchor lookup by name. Its response type differs from the two list-style anchor
        /// calls above.
        /// </summary>
        [ShadowingAttribute("GetActivePageAnchorByName@1")]
        public Telravex.Acs.Services.Messages.Shops.GetActivePageAnchorByNameResponse GetActivePageAnchorByName(Telravex.Acs.Services.Messages.Shops.GetActivePageAnchorByNameRequest request)
        {
            object[] args = new object[1];
            Type[] paramTypes = new Type[1];
            paramTypes[0] = typeof(Telravex.Acs.Services.Messages.Shops.GetActivePageAnchorByNameRequest);
            args[0] = request;
            return ((Telravex.Acs.Services.Messages.Shops.GetActivePageAnchorByNameResponse)(m_privateObject.Invoke("GetActivePageAnchorByName", paramTypes, args)));
        }

        /// <summary>
        /// The sitemap calls from here to GetSitemapAccessByNameAndUser forward one request each
        /// and cast to a response type specific to each method.
        /// </summary>
        [ShadowingAttribute("GetActiveSitemaps@1")]
        public Telravex.Acs.Services.Messages.Shops.GetActiveSitemapsResponse GetActiveSitemaps(Telravex.Acs.Services.Messages.Shops.GetActiveSitemapsRequest request)
        {
            object[] args = new object[1];
            Type[] paramTypes = new Type[1];
            paramTypes[0] = typeof(Telravex.Acs.Services.Messages.Shops.GetActiveSitemapsRequest);
            args[0] = request;
            return ((Telravex.Acs.Services.Messages.Shops.GetActiveSitemapsResponse)(m_privateObject.Invoke("GetActiveSitemaps", paramTypes, args)));
        }

        /// <summary>
        /// Forwards GetSitemapsByRoleForAssociationRequest and casts to its matching response type.
        /// </summary>
        [ShadowingAttribute("GetSitemapsByRoleForAssociation@1")]
        public Telravex.Acs.Services.Messages.Shops.GetSitemapsByRoleForAssociationResponse GetSitemapsByRoleForAssociation(Telravex.Acs.Services.Messages.Shops.GetSitemapsByRoleForAssociationRequest request)
        {
            object[] args = new object[1];
            Type[] paramTypes = new Type[1];
            paramTypes[0] = typeof(Telravex.Acs.Services.Messages.Shops.GetSitemapsByRoleForAssociationRequest);
            args[0] = request;
            return ((Telravex.Acs.Services.Messages.Shops.GetSitemapsByRoleForAssociationResponse)(m_privateObject.Invoke("GetSitemapsByRoleForAssociation", paramTypes, args)));
        }

        /// <summary>
        /// Forwards an update of sitemap roles. Any change it makes lives in the wrapped service
        /// instance, not in the accessor.
        /// </summary>
        [ShadowingAttribute("UpdateSitemapsRole@1")]
        public Telravex.Acs.Services.Messages.Shops.UpdateSitemapsRoleResponse UpdateSitemapsRole(Telravex.Acs.Services.Messages.Shops.UpdateSitemapsRoleRequest request)
        {
            object[] args = new object[1];
            Type[] paramTypes = new Type[1];
            paramTypes[0] = typeof(Telravex.Acs.Services.Messages.Shops.UpdateSitemapsRoleRequest);
            args[0] = request;
            return ((Telravex.Acs.Services.Messages.Shops.UpdateSitemapsRoleResponse)(m_privateObject.Invoke("UpdateSitemapsRole", paramTypes, args)));
        }

        /// <summary>
        /// Forwards a per-user sitemap lookup with GetSitemapsByUserRequest as the declared
        /// parameter type.
        /// </summary>
        [ShadowingAttribute("GetSitemapsByUser@1")]
        public Telravex.Acs.Services.Messages.Shops.GetSitemapsByUserResponse GetSitemapsByUser(Telravex.Acs.Services.Messages.Shops.GetSitemapsByUserRequest request)
        {
            object[] args = new object[1];
            Type[] paramTypes = new Type[1];
            paramTypes[0] = typeof(Telravex.Acs.Services.Messages.Shops.GetSitemapsByUserRequest);
            args[0] = request;
            return ((Telravex.Acs.Services.Messages.Shops.GetSitemapsByUserResponse)(m_privateObject.Invoke("GetSitemapsByUser", paramTypes, args)));
        }

        /// <summary>
        /// Forwards an access lookup for a sitemap name and a user. The request is passed through
        /// as is.
        /// </summary>
        [ShadowingAttribute("GetSitemapAccessByNameAndUser@1")]
        public Telravex.Acs.Services.Messages.Shops.GetSitemapAccessByNameAndUserResponse GetSitemapAccessByNameAndUser(Telravex.Acs.Services.Messages.Shops.GetSitemapAccessByNameAndUserRequest request)
        {
            object[] args = new object[1];
            Type[] paramTypes = new Type[1];
            paramTypes[0] = typeof(Telravex.Acs.Services.Messages.Shops.GetSitemapAccessByNameAndUserRequest);
            args[0] = request;
            return ((Telravex.Acs.Services.Messages.Shops.GetSitemapAccessByNameAndUserResponse)(m_privateObject.Invoke("GetSitemapAccessByNameAndUser", paramTypes, args)));
        }

        /// <summary>
        /// The secret-question calls from here to the end of the class follow the same pattern:
        /// create, update and delete, then lookups by id, shop, customer and username.
        /// </summary>
        [ShadowingAttribute("CreateSecretQuestion@1")]
        public Telravex.Acs.Services.Messages.Shops.CreateSecretQuestionResponse CreateSecretQuestion(Telravex.Acs.Services.Messages.Shops.CreateSecretQuestionRequest request)
        {
            object[] args = new object[1];
            Type[] paramTypes = new Type[1];
            paramTypes[0] = typeof(Telravex.Acs.Services.Messages.Shops.CreateSecretQuestionRequest);
            args[0] = request;
            return ((Telravex.Acs.Services.Messages.Shops.CreateSecretQuestionResponse)(m_privateObject.Invoke("CreateSecretQuestion", paramTypes, args)));
        }

        /// <summary>
        /// Forwards an update of a secret question and casts to UpdateSecretQuestionResponse.
        /// </summary>
        [ShadowingAttribute("UpdateSecretQuestion@1")]
        public Telravex.Acs.Services.Messages.Shops.UpdateSecretQuestionResponse UpdateSecretQuestion(Telravex.Acs.Services.Messages.Shops.UpdateSecretQuestionRequest request)
        {
            object[] args = new object[1];
            Type[] paramTypes = new Type[1];
            paramTypes[0] = typeof(Telravex.Acs.Services.Messages.Shops.UpdateSecretQuestionRequest);
            args[0] = request;
            return ((Telravex.Acs.Services.Messages.Shops.UpdateSecretQuestionResponse)(m_privateObject.Invoke("UpdateSecretQuestion", paramTypes, args)));
        }

        /// <summary>
        /// Forwards a delete of a secret question, with no checks in the wrapper.
        /// </summary>
        [ShadowingAttribute("DeleteSecretQuestion@1")]
        public Telravex.Acs.Services.Messages.Shops.DeleteSecretQuestionResponse DeleteSecretQuestion(Telravex.Acs.Services.Messages.Shops.DeleteSecretQuestionRequest request)
        {
            object[] args = new object[1];
            Type[] paramTypes = new Type[1];
            paramTypes[0] = typeof(Telravex.Acs.Services.Messages.Shops.DeleteSecretQuestionRequest);
            args[0] = request;
            return ((Telravex.Acs.Services.Messages.Shops.DeleteSecretQuestionResponse)(m_privateObject.Invoke("DeleteSecretQuestion", paramTypes, args)));
        }

        /// <summary>
        /// Lookup by id. Its request type, GetSecretQuestionByIdRequest, is what Invoke matches on.
        /// </summary>
        [ShadowingAttribute("GetSecretQuestionById@1")]
        public Telravex.Acs.Services.Messages.Shops.GetSecretQuestionByIdResponse GetSecretQuestionById(Telravex.Acs.Services.Messages.Shops.GetSecretQuestionByIdRequest request)
        {
            object[] args = new object[1];
            Type[] paramTypes = new Type[1];
            paramTypes[0] = typeof(Telravex.Acs.Services.Messages.Shops.GetSecretQuestionByIdRequest);
            args[0] = request;
            return ((Telravex.Acs.Services.Messages.Shops.GetSecretQuestionByIdResponse)(m_privateObject.Invoke("GetSecretQuestionById", paramTypes, args)));
        }

        /// <summary>
        /// Lookup by shop, using GetSecretQuestionByShopRequest as the declared parameter type.
        /// </summary>
        [ShadowingAttribute("GetSecretQuestionByShop@1")]
        public Telravex.Acs.Services.Messages.Shops.GetSecretQuestionByShopResponse GetSecretQuestionByShop(Telravex.Acs.Services.Messages.Shops.GetSecretQuestionByShopRequest request)
        {
            object[] args = new object[1];
            Type[] paramTypes = new Type[1];
            paramTypes[0] = typeof(Telravex.Acs.Services.Messages.Shops.GetSecretQuestionByShopRequest);
            args[0] = request;
            return ((Telravex.Acs.Services.Messages.Shops.GetSecretQuestionByShopResponse)(m_privateObject.Invoke("GetSecretQuestionByShop", paramTypes, args)));
        }

        /// <summary>
        /// Lookup by customer. Its request and response types differ from those of the by-shop and
        /// by-username lookups.
        /// </summary>
        [ShadowingAttribute("GetSecretQuestionByCustomer@1")]
        public Telravex.Acs.Services.Messages.Shops.GetSecretQuestionByCustomerResponse GetSecretQuestionByCustomer(Telravex.Acs.Services.Messages.Shops.GetSecretQuestionByCustomerRequest request)
        {
            object[] args = new object[1];
            Type[] paramTypes = new Type[1];
            paramTypes[0] = typeof(Telravex.Acs.Services.Messages.Shops.GetSecretQuestionByCustomerRequest);
            args[0] = request;
            return ((Telravex.Acs.Services.Messages.Shops.GetSecretQuestionByCustomerResponse)(m_privateObject.Invoke("GetSecretQuestionByCustomer", paramTypes, args)));
        }

        /// <summary>
        /// Lookup by username. Like every other forwarding method in this class, it builds fresh
        /// argument arrays on each call, so concurrent calls share no arrays.
        /// </summary>
        [ShadowingAttribute("GetSecretQuestionByUsername@1")]
        public Telravex.Acs.Services.Messages.Shops.GetSecretQuestionByUsernameResponse GetSecretQuestionByUsername(Telravex.Acs.Services.Messages.Shops.GetSecretQuestionByUsernameRequest request)
        {
            object[] args = new object[1];
            Type[] paramTypes = new Type[1];
            paramTypes[0] = typeof(Telravex.Acs.Services.Messages.Shops.GetSecretQuestionByUsernameRequest);
            args[0] = request;
            return ((Telravex.Acs.Services.Messages.Shops.GetSecretQuestionByUsernameResponse)(m_privateObject.Invoke("GetSecretQuestionByUsername", paramTypes, args)));
        }
    }
}
