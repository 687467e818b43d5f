/*
 * Declares the shop operations, each taking one request message from the Shops messages namespace
 * and, except DoImport, returning one response message. Besides creating, updating, deleting and
 * looking up shops, it covers shop configurations, reports, locales, activities, imports, page
 * anchors, sitemaps and their role access, and secret questions.
 */
namespace Telravex.Acs.Services
{
    using Telravex.Acs.Services.Messages.Shops;

    /// <summary>The operations of the ShopService.</summary>
    public interface IShopService
    {
        CreateShopResponse CreateShop(CreateShopRequest request);

        UpdateShopResponse UpdateShop(UpdateShopRequest request);

        DeleteShopResponse DeleteShop(DeleteShopRequest request);

        /// <summary>
        /// GetShop, GetShopByName and GetShopByUrl all return ShopResponse, so callers handle one
        /// result type whichever key they look up by.
        /// </summary>
        ShopResponse GetShop(GetShopRequest request);

        ShopResponse GetShopByName(GetShopByNameRequest request);

        /// <summary>
        /// Takes GetShopByNameRequest, the same request type that GetShopByName takes.
        /// </summary>
        ShopResponse GetShopByUrl(GetShopByNameRequest request);

        /// <summary>
        /// Configuration lookups come as four separate request and response pairs: by key, by shop
        /// and type, by shop, and by id.
        /// </summary>
        GetShopConfigurationByKeyResponse GetShopConfigurationByKey(GetShopConfigurationByKeyRequest request);

        GetShopConfigurationsByShopAndTypeResponse GetShopConfigurationsByShopAndType(GetShopConfigurationsByShopAndTypeRequest request);

        GetShopConfigurationsByShopResponse GetShopConfigurationsByShop(GetShopConfigurationsByShopRequest request);

        GetShopConfigurationByIdResponse GetShopConfigurationById(GetShopConfigurationByIdRequest request);

        CreateShopConfigurationResponse CreateShopConfiguration(CreateShopConfigurationRequest request);

        UpdateShopConfigurationResponse UpdateShopConfiguration(UpdateShopConfigurationRequest request);

        DeleteShopConfigurationResponse DeleteShopConfiguration(DeleteShopConfigurationRequest request);

        GetShopReportsResponse GetShopReports(GetShopReportsRequest request);

        GetShopReportByNameResponse GetShopReportByName(GetShopReportByNameRequest request);

        /// <summary>
        /// GetShops, GetShopsAll and SearchShops all answer with ShopsResponse and differ only in
        /// the request that selects the shops.
        /// </summary>
        ShopsResponse GetShops(GetShopsRequest request);

        ShopsResponse GetShopsAll(GetShopsAllRequest request);

        ShopsResponse SearchShops(SearchShopsRequest request);

        AddLocaleResponse AddLocale(AddLocaleRequest request);

        ChangeLocaleResponse ChangeLocale(ChangeLocaleRequest request);

        RemoveLocaleResponse RemoveLocale(RemoveLocaleRequest request);

        AddActivityResponse AddActivity(AddActivityRequest request);

        GetImportSchemaByTypeResponse GetImportSchemaByType(GetImportSchemaByTypeRequest request);

        GetImportSampleRowsResponse GetImportSampleRows(GetImportSampleRowsRequest request);

        /// <summary>
        /// Returns void, unlike every other operation in this interface, so a caller receives no
        /// response message from it.
        /// </summary>
        void DoImport(DoImportRequest request);

        GetActivePageAnchorsBySearchResponse GetActivePageAnchorsBySearch(GetActivePageAnchorsBySearchRequest request);

        GetActivePageAnchorsByPanesResponse GetActivePageAnchorsByPanes(GetActivePageAnchorsByPanesRequest request);

        GetActivePageAnchorByNameResponse GetActivePageAnchorByName(GetActivePageAnchorByNameRequest request);

        GetActiveSitemapsResponse GetActiveSitemaps(GetActiveSitemapsRequest request);

        GetSitemapsByRoleForAssociationResponse GetSitemapsByRoleForAssociation(GetSitemapsByRoleForAssociationRequest request);

        UpdateSitemapsRoleResponse UpdateSitemapsRole(UpdateSitemapsRoleRequest request);

        GetSitemapsByUserResponse GetSitemapsByUser(GetSitemapsByUserRequest request);

        GetSitemapAccessByNameAndUserResponse GetSitemapAccessByNameAndUser(GetSitemapAccessByNameAndUserRequest request);

        /// <summary>
        /// The secret question operations here are keyed by id, shop, customer or username;
        /// IUserService declares its own secret question read and change.
        /// </summary>
        CreateSecretQuestionResponse CreateSecretQuestion(CreateSecretQuestionRequest request);

        UpdateSecretQuestionResponse UpdateSecretQuestion(UpdateSecretQuestionRequest request);

        DeleteSecretQuestionResponse DeleteSecretQuestion(DeleteSecretQuestionRequest request);

        GetSecretQuestionByIdResponse GetSecretQuestionById(GetSecretQuestionByIdRequest request);

        GetSecretQuestionByShopResponse GetSecretQuestionByShop(GetSecretQuestionByShopRequest request);

        GetSecretQuestionByCustomerResponse GetSecretQuestionByCustomer(GetSecretQuestionByCustomerRequest request);

        GetSecretQuestionByUsernameResponse GetSecretQuestionByUsername(GetSecretQuestionByUsernameRequest request);
    }
}
