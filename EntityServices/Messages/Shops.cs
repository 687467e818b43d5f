/*
 * Request and response types for shop operations, grouped by operation name: shop records, their
 * locales, configuration entries, secret questions, page anchors, sitemap entries and role access,
 * reports, an activity log, and CSV imports. Each request carries only ids and values, and most
 * responses wrap Dal entities such as Shop, ShopLocale or Sitemap. A member marked Required fails
 * DataAnnotations validation when it is null, and a string member also fails when it is empty or
 * only white space. Some requests have no paired response type here. ShopResponse and
 * ShopsResponse carry one shop or a list of shops.
 */
namespace Telravex.Acs.Services.Messages.Shops
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using Telravex.Acs.Dal;

    /// <summary>
    /// Logs one line of activity against a shop under a user name. Both strings are Required, so a
    /// blank description or user name is rejected.
    /// </summary>
    public class AddActivityRequest
    {
        public long ShopId { get; set; }

        [Required]
        public string Description { get; set; }

        [Required]
        public string UserName { get; set; }
    }

    public class AddActivityResponse
    {
        public ShopActivity ShopActivity { get; set; }
    }

    /// <summary>
    /// Links an existing locale, by id, to a shop. ChangeLocaleRequest carries the same four values
    /// to alter a link that already exists.
    /// </summary>
    public class AddLocaleRequest
    {
        public long ShopId { get; set; }

        public long LocaleId { get; set; }

        /// <summary>
        /// Whether the shop offers the locale. It is independent of IsDefault, so both combinations
        /// of the two flags can be sent.
        /// </summary>
        public bool Active { get; set; }

        /// <summary>Makes the locale the shop's default one.</summary>
        public bool IsDefault { get; set; }
    }

    public class AddLocaleResponse
    {
        public ShopLocale ShopLocale { get; set; }
    }

    public class ChangeLocaleRequest
    {
        public long ShopId { get; set; }

        public long LocaleId { get; set; }

        public bool Active { get; set; }

        /// <summary>Makes the locale the shop's default one.</summary>
        public bool IsDefault { get; set; }
    }

    public class ChangeLocaleResponse
    {
        public ShopLocale ShopLocale { get; set; }
    }

    /// <summary>
    /// The question text belongs to one shop, which GetSecretQuestionByShopRequest lists by.
    /// </summary>
    public class CreateSecretQuestionRequest
    {
        public long ShopId { get; set; }

        [Required]
        public string Question { get; set; }
    }

    public class CreateSecretQuestionResponse
    {
        public SecretQuestion SecretQuestion { get; set; }
    }

    /// <summary>
    /// Only Key is Required. Value and Type may be null. Type is a free string, and it is the one
    /// GetShopConfigurationsByShopAndTypeRequest names.
    /// </summary>
    public class CreateShopConfigurationRequest
    {
        public long ShopId { get; set; }

        [Required]
        public string Key { get; set; }

        public string Value { get; set; }

        public string Type { get; set; }
    }

    public class CreateShopConfigurationResponse
    {
        public ShopConfiguration ShopConfiguration { get; set; }
    }

    /// <summary>
    /// CurrencyId and LocaleId are nullable, so a shop can be described with no default currency or
    /// locale.
    /// </summary>
    public class CreateShopRequest
    {
        [Required]
        public string Name { get; set; }

        public string Url { get; set; }

        public bool Active { get; set; }

        public long? CurrencyId { get; set; }

        public long? LocaleId { get; set; }
    }

    public class CreateShopResponse
    {
        public Shop Shop { get; set; }
    }

    /// <summary>
    /// The empty delete responses carry nothing, so a call that returns is the only sign of
    /// success.
    /// </summary>
    public class DeleteSecretQuestionRequest
    {
        public long SecretQuestionId { get; set; }
    }

    public class DeleteSecretQuestionResponse
    {
    }

    public class DeleteShopConfigurationRequest
    {
        public long ShopConfigurationId { get; set; }
    }

    public class DeleteShopConfigurationResponse
    {
    }

    public class DeleteShopRequest
    {
        public long ShopId { get; set; }
    }

    public class DeleteShopResponse
    {
    }

    /// <summary>
    /// Type is the same string that GetImportSchemaByTypeRequest takes. No response type is
    /// declared here for this import.
    /// </summary>
    public class DoImportRequest
    {
        public long ShopId { get; set; }

        [Required]
        public string Type { get; set; }

        /// <summary>The rows to import: CSV text, without a header, in the columns of the type's import schema.</summary>
        [Required]
        public string Data { get; set; }
    }

    /// <summary>
    /// Anchors are looked up within one shop in three ways: one by exact name, a list by panes, or
    /// a list by search term.
    /// </summary>
    public class GetActivePageAnchorByNameRequest
    {
        public long ShopId { get; set; }

        [Required]
        public string Name { get; set; }
    }

    public class GetActivePageAnchorByNameResponse
    {
        public PageAnchor PageAnchor { get; set; }
    }

    public class GetActivePageAnchorsByPanesRequest
    {
        public long ShopId { get; set; }

        /// <summary>
        /// Required only rejects a null list here. An empty list passes validation.
        /// </summary>
        [Required]
        public List<string> Panes { get; set; }
    }

    public class GetActivePageAnchorsByPanesResponse
    {
        public List<PageAnchor> PageAnchors { get; set; }
    }

    public class GetActivePageAnchorsBySearchRequest
    {
        public long ShopId { get; set; }

        /// <summary>Matches anchors whose name or content contains it, in any case.</summary>
        [Required]
        public string Term { get; set; }
    }

    public class GetActivePageAnchorsBySearchResponse
    {
        public List<PageAnchor> PageAnchors { get; set; }
    }

    /// <summary>
    /// Has no members, so it names no shop or user to narrow the sitemap entries.
    /// </summary>
    public class GetActiveSitemapsRequest
    {
    }

    public class GetActiveSitemapsResponse
    {
        public List<Sitemap> Sitemaps { get; set; }
    }

    /// <summary>
    /// Unlike DoImportRequest, this carries no ShopId, so it samples rows without a shop.
    /// </summary>
    public class GetImportSampleRowsRequest
    {
        [Required]
        public string Type { get; set; }

        /// <summary>The rows to import: CSV text, without a header, in the columns of the type's import schema.</summary>
        [Required]
        public string Data { get; set; }

        /// <summary>How many of the first rows to answer.</summary>
        public int Count { get; set; }
    }

    /// <summary>The values of the first rows, and what in them would stop their import.</summary>
    public class GetImportSampleRowsResponse
    {
        /// <summary>
        /// One inner list per sampled row, holding that row's values.
        /// </summary>
        public List<List<string>> Rows { get; set; }

        /// <summary>
        /// Text describing what would stop the sampled rows from importing. It can be empty when
        /// nothing is found.
        /// </summary>
        public List<string> Problems { get; set; }
    }

    public class GetImportSchemaByTypeRequest
    {
        [Required]
        public string Type { get; set; }
    }

    public class GetImportSchemaByTypeResponse
    {
        public ImportSchema ImportSchema { get; set; }
    }

    /// <summary>
    /// Secret questions are found here by customer, by id, by shop (as a list) or by user name.
    /// </summary>
    public class GetSecretQuestionByCustomerRequest
    {
        public long CustomerId { get; set; }
    }

    public class GetSecretQuestionByCustomerResponse
    {
        public SecretQuestion SecretQuestion { get; set; }
    }

    public class GetSecretQuestionByIdRequest
    {
        public long SecretQuestionId { get; set; }
    }

    public class GetSecretQuestionByIdResponse
    {
        public SecretQuestion SecretQuestion { get; set; }
    }

    public class GetSecretQuestionByShopRequest
    {
        public long ShopId { get; set; }
    }

    public class GetSecretQuestionByShopResponse
    {
        public List<SecretQuestion> SecretQuestions { get; set; }
    }

    public class GetSecretQuestionByUsernameRequest
    {
        [Required]
        public string Username { get; set; }
    }

    public class GetSecretQuestionByUsernameResponse
    {
        public SecretQuestion SecretQuestion { get; set; }
    }

    /// <summary>The request of GetShopByName (Name) and of GetShopByUrl (Url).</summary>
    public class GetShopByNameRequest
    {
        /// <summary>
        /// Neither member is Required, since each of the two lookups reads only one of them.
        /// </summary>
        public string Name { get; set; }

        public string Url { get; set; }
    }

    public class GetShopConfigurationByIdRequest
    {
        public long ShopConfigurationId { get; set; }
    }

    public class GetShopConfigurationByIdResponse
    {
        public ShopConfiguration ShopConfiguration { get; set; }
    }

    /// <summary>
    /// Key is looked up within the given shop, so two shops can use the same key.
    /// </summary>
    public class GetShopConfigurationByKeyRequest
    {
        public long ShopId { get; set; }

        [Required]
        public string Key { get; set; }
    }

    public class GetShopConfigurationByKeyResponse
    {
        public ShopConfiguration ShopConfiguration { get; set; }
    }

    /// <summary>
    /// Answers every configuration entry of the shop whose Type equals this string, as a list.
    /// </summary>
    public class GetShopConfigurationsByShopAndTypeRequest
    {
        public long ShopId { get; set; }

        [Required]
        public string Type { get; set; }
    }

    public class GetShopConfigurationsByShopAndTypeResponse
    {
        public List<ShopConfiguration> ShopConfigurations { get; set; }
    }

    public class GetShopConfigurationsByShopRequest
    {
        public long ShopId { get; set; }
    }

    public class GetShopConfigurationsByShopResponse
    {
        public List<ShopConfiguration> ShopConfigurations { get; set; }
    }

    /// <summary>
    /// The report name is looked up within one shop.
    /// </summary>
    public class GetShopReportByNameRequest
    {
        public long ShopId { get; set; }

        [Required]
        public string Name { get; set; }
    }

    public class GetShopReportByNameResponse
    {
        public ShopReport ShopReport { get; set; }
    }

    public class GetShopReportsRequest
    {
        public long ShopId { get; set; }
    }

    public class GetShopReportsResponse
    {
        public List<ShopReport> ShopReports { get; set; }
    }

    public class GetShopRequest
    {
        public long ShopId { get; set; }
    }

    /// <summary>
    /// Neither this nor GetShopsRequest has members, so a request tells its operation nothing
    /// beyond which type it is.
    /// </summary>
    public class GetShopsAllRequest
    {
    }

    public class GetShopsRequest
    {
    }

    /// <summary>
    /// HasAccess in the response is a plain yes or no for this user and sitemap name.
    /// </summary>
    public class GetSitemapAccessByNameAndUserRequest
    {
        [Required]
        public string Name { get; set; }

        public long UserId { get; set; }
    }

    public class GetSitemapAccessByNameAndUserResponse
    {
        public bool HasAccess { get; set; }
    }

    public class GetSitemapsByRoleForAssociationRequest
    {
        public long RoleId { get; set; }
    }

    /// <summary>Every sitemap entry, and the ids of those the role has.</summary>
    public class GetSitemapsByRoleForAssociationResponse
    {
        public List<Sitemap> Sitemaps { get; set; }

        /// <summary>
        /// Ids drawn from the Sitemaps list above, so a caller can mark the entries the role
        /// already has.
        /// </summary>
        public List<long> AssociatedSitemapIds { get; set; }
    }

    public class GetSitemapsByUserRequest
    {
        public long UserId { get; set; }
    }

    public class GetSitemapsByUserResponse
    {
        public List<Sitemap> Sitemaps { get; set; }
    }

    /// <summary>
    /// Unlinks a locale from a shop. The response is empty.
    /// </summary>
    public class RemoveLocaleRequest
    {
        public long ShopId { get; set; }

        public long LocaleId { get; set; }
    }

    public class RemoveLocaleResponse
    {
    }

    /// <summary>
    /// Term is Required, so a blank search is rejected.
    /// </summary>
    public class SearchShopsRequest
    {
        [Required]
        public string Term { get; set; }
    }

    public class ShopResponse
    {
        public Shop Shop { get; set; }
    }

    public class ShopsResponse
    {
        public List<Shop> Shops { get; set; }
    }

    /// <summary>
    /// Replaces the question text by id. The shop it belongs to is not part of this request.
    /// </summary>
    public class UpdateSecretQuestionRequest
    {
        public long SecretQuestionId { get; set; }

        [Required]
        public string Question { get; set; }
    }

    public class UpdateSecretQuestionResponse
    {
        public SecretQuestion SecretQuestion { get; set; }
    }

    /// <summary>
    /// The entry is found by id, and Key is sent again with it, so the key itself can be changed.
    /// </summary>
    public class UpdateShopConfigurationRequest
    {
        public long ShopConfigurationId { get; set; }

        [Required]
        public string Key { get; set; }

        public string Value { get; set; }

        public string Type { get; set; }
    }

    public class UpdateShopConfigurationResponse
    {
        public ShopConfiguration ShopConfiguration { get; set; }
    }

    /// <summary>
    /// The same fields as CreateShopRequest, plus the ShopId of the shop to change.
    /// </summary>
    public class UpdateShopRequest
    {
        public long ShopId { get; set; }

        [Required]
        public string Name { get; set; }

        public string Url { get; set; }

        public bool Active { get; set; }

        public long? CurrencyId { get; set; }

        public long? LocaleId { get; set; }
    }

    public class UpdateShopResponse
    {
        public Shop Shop { get; set; }
    }

    /// <summary>Gives the role exactly these sitemap entries.</summary>
    public class UpdateSitemapsRoleRequest
    {
        public long RoleId { get; set; }

        /// <summary>
        /// Required rejects only a null list. An empty list passes and, as the type's summary says,
        /// leaves the role with no entries.
        /// </summary>
        [Required]
        public List<long> SitemapIds { get; set; }
    }

    public class UpdateSitemapsRoleResponse
    {
    }
}
