/*
 * Request and response shapes for the product service. Each operation pairs a request carrying ids
 * and inputs with a response wrapping Dal entities. Listing requests form a chain:
 * ProductsPageRequest gives locale, currency and paging, ShopProductsRequest adds the shop, and
 * ProductSearchRequest adds a required term, so every search request also carries a shop and a
 * page. The listing responses here derive from ProductsResponse and hold one page of
 * ProductListItem rows beside a total count. Checks are DataAnnotations attributes, which take
 * effect only when the object is passed to a validator such as Validator.TryValidateObject or
 * model binding.
 */
namespace Telravex.Acs.Services.Messages.Products
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using Telravex.Acs.Dal;

    public class AssociateProductwithDepartmentsRequest
    {
        public long ProductId { get; set; }

        /// <summary>
        /// On a list, [Required] rejects only null, so an empty DepartmentIds list passes
        /// validation, and its ids are not checked for being positive or distinct.
        /// </summary>
        [Required]
        public List<long> DepartmentIds { get; set; }
    }

    public class AssociateProductwithDepartmentsResponse
    {
        public List<Department> Departments { get; set; }
    }

    public class CreateProductDigitalDownloadRequest
    {
        public long ProductId { get; set; }

        /// <summary>
        /// On a string, [Required] by default rejects null, empty and whitespace-only values, so a
        /// name of only spaces fails validation.
        /// </summary>
        [Required]
        public string Name { get; set; }

        [Required]
        public string Url { get; set; }

        /// <summary>
        /// Range admits 0 up to int.MaxValue and rejects any negative count.
        /// </summary>
        [Range(0, int.MaxValue)]
        public int MaxDownloads { get; set; }
    }

    public class CreateProductDigitalDownloadResponse
    {
        public ProductDigitalDownload DigitalDownload { get; set; }
    }

    public class CreateProductRequest
    {
        /// <summary>
        /// With a long maximum, this binds to RangeAttribute's double overload. It rejects 0 and
        /// negatives, so an unset ShopId (default 0) fails validation, while the unchecked LocaleId
        /// below can stay 0.
        /// </summary>
        [Range(1, long.MaxValue)]
        public long ShopId { get; set; }

        public long LocaleId { get; set; }

        [Required]
        public string Name { get; set; }

        public string Description { get; set; }

        public string ModelNumber { get; set; }

        /// <summary>
        /// These are nullable, so a product can be sent with no manufacturer or type. Null is
        /// distinct from 0, which a plain long would hold when unset.
        /// </summary>
        public long? ManufacturerId { get; set; }

        public long? ProductTypeId { get; set; }

        /// <summary>
        /// An unset flag keeps the bool default of false.
        /// </summary>
        public bool Active { get; set; }

        public bool FeaturedHome { get; set; }

        public bool FeaturedDepartment { get; set; }
    }

    public class CreateProductResponse
    {
        public Product Product { get; set; }

        public ProductTranslation Translation { get; set; }
    }

    /// <summary>
    /// Inherits every field and attribute of CreateProductRequest and adds a caller-given id, which
    /// must be at least 1.
    /// </summary>
    public class CreateProductWithIdRequest : CreateProductRequest
    {
        [Range(1, long.MaxValue)]
        public long ProductId { get; set; }
    }

    public class DeleteProductRequest
    {
        public long ProductId { get; set; }
    }

    public class DeleteProductResponse
    {
    }

    public class DisassociateProductWithDepartmentsRequest
    {
        public long ProductId { get; set; }

        [Required]
        public List<long> DepartmentIds { get; set; }
    }

    public class DisassociateProductWithDepartmentsResponse
    {
        public List<Department> Departments { get; set; }
    }

    /// <summary>
    /// Derives straight from ProductsPageRequest, not ShopProductsRequest, so it has locale,
    /// currency and paging but no ShopId.
    /// </summary>
    public class GetActiveProductsByIdsRequest : ProductsPageRequest
    {
        [Required]
        public List<long> ProductIds { get; set; }
    }

    public class GetActiveProductsBySearchRequest : ProductSearchRequest
    {
    }

    public class GetActiveProductsBySearchResponse : ProductsResponse
    {
    }

    public class GetDigitalDownloadsByProductRequest
    {
        public long ProductId { get; set; }
    }

    public class GetDigitalDownloadsByProductResponse
    {
        public List<ProductDigitalDownload> DigitalDownloads { get; set; }
    }

    public class GetInventoriesRequest
    {
        public long ProductId { get; set; }
    }

    public class GetInventoriesResponse
    {
        public List<Inventory> Inventories { get; set; }
    }

    public class GetPredictiveSearchResultsRequest : ProductSearchRequest
    {
    }

    public class GetPredictiveSearchResultsResponse : ProductsResponse
    {
    }

    public class GetProductImagesRequest
    {
        public long ProductId { get; set; }
    }

    public class GetProductImagesResponse
    {
        public List<ProductImage> Images { get; set; }
    }

    public class GetProductRequest
    {
        public long ProductId { get; set; }
    }

    public class GetProductResponse
    {
        public Product Product { get; set; }

        public List<ProductTranslation> Translations { get; set; }
    }

    public class GetProductWithDetailsRequest
    {
        public long ProductId { get; set; }
    }

    /// <summary>
    /// Related products come as bare Product entities, not as ProductListItem rows like the listing
    /// responses.
    /// </summary>
    public class GetProductWithDetailsResponse
    {
        public Product Product { get; set; }

        public List<ProductTranslation> Translations { get; set; }

        public List<Department> Departments { get; set; }

        public List<ProductImage> Images { get; set; }

        public List<Product> RelatedProducts { get; set; }

        public List<ProductDigitalDownload> DigitalDownloads { get; set; }
    }

    /// <summary>
    /// Like GetProductsGroupByProductIdRequest and GetRelatedProductsRequest, this derives from
    /// ProductsPageRequest, so it is keyed by a product rather than by a shop.
    /// </summary>
    public class GetProductsAlsoBoughtRequest : ProductsPageRequest
    {
        public long ProductId { get; set; }
    }

    public class GetProductsByDepartmentAllRequest : ShopProductsRequest
    {
        public long DepartmentId { get; set; }
    }

    public class GetProductsByDepartmentRequest : ShopProductsRequest
    {
        public long DepartmentId { get; set; }

        /// <summary>The customer whose groups decide what GetProductsByDepartment shows; none: only what is for all.</summary>
        public long? CustomerId { get; set; }
    }

    public class GetProductsByManufacturerRequest : ShopProductsRequest
    {
        public long ManufacturerId { get; set; }
    }

    public class GetProductsByTypeNameRequest : ShopProductsRequest
    {
        public string TypeName { get; set; }
    }

    public class GetProductsByTypeNameResponse : ProductsResponse
    {
    }

    /// <summary>
    /// Its response extends ProductsResponse, so the compared products come back as ProductListItem
    /// rows with a TotalCount beside the attributes and values.
    /// </summary>
    public class GetProductsComparisonRequest : ProductsPageRequest
    {
        [Required]
        public List<long> ProductIds { get; set; }
    }

    /// <summary>The products side by side: the attributes of their product types and their values for them.</summary>
    public class GetProductsComparisonResponse : ProductsResponse
    {
        public List<ProductTypeAttribute> Attributes { get; set; }

        public List<ProductTypingValue> Values { get; set; }
    }

    public class GetProductsDepartmentFeaturedRequest : ShopProductsRequest
    {
        public long DepartmentId { get; set; }
    }

    public class GetProductsGroupByProductIdRequest : ProductsPageRequest
    {
        public long ProductId { get; set; }
    }

    public class GetProductsHomeFeaturedRequest : ShopProductsRequest
    {
    }

    public class GetProductsNewRequest : ShopProductsRequest
    {
        /// <summary>How many days back a product counts as new.</summary>
        public int Days { get; set; }
    }

    public class GetProductsOnSaleRequest : ShopProductsRequest
    {
    }

    public class GetProductsPurchasedInDateRangeRequest : ShopProductsRequest
    {
        /// <summary>
        /// When unset, both dates hold DateTime.MinValue.
        /// </summary>
        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }
    }

    public class GetProductsRequest : ShopProductsRequest
    {
    }

    public class GetProductsTopSellingRequest : ShopProductsRequest
    {
    }

    public class GetRelatedProductsRequest : ProductsPageRequest
    {
        public long ProductId { get; set; }
    }

    /// <summary>A product as listings show it: with its name in the request's locale and its price in the request's currency.</summary>
    public class ProductListItem
    {
        public Product Product { get; set; }

        public string Name { get; set; }

        /// <summary>The lowest price of its active variations; null where the request gives no currency or it has no price in it.</summary>
        public decimal? Price { get; set; }
    }

    /// <summary>What every product listing takes: the locale of the names, the currency of the prices (if any) and the page.</summary>
    public abstract class ProductsPageRequest
    {
        public long LocaleId { get; set; }

        /// <summary>
        /// Optional: unlike the currency codes of the promotion and shipping requests, it has no
        /// [Required].
        /// </summary>
        public string CurrencyCode { get; set; }

        /// <summary>The page, from 0.</summary>
        public int PageIndex { get; set; }

        /// <summary>The products on a page; 0 for all of them.</summary>
        public int PageSize { get; set; }
    }

    /// <summary>A page of products, and how many there are on all pages.</summary>
    public class ProductsResponse
    {
        /// <summary>
        /// With PageIndex 2 and PageSize 20, this holds items 40 to 59 of the full result, counting
        /// from 0, or fewer if the result ends sooner.
        /// </summary>
        public List<ProductListItem> Products { get; set; }

        /// <summary>
        /// Lets a caller count pages: 45 matches at PageSize 20 give a TotalCount of 45 and three
        /// pages, the last holding 5.
        /// </summary>
        public int TotalCount { get; set; }
    }

    /// <summary>A search of a shop's products by a term in the name, description or model number.</summary>
    public abstract class ProductSearchRequest : ShopProductsRequest
    {
        /// <summary>
        /// [Required] rejects a null, empty or whitespace-only term, so a search request cannot be
        /// validated without some text.
        /// </summary>
        [Required]
        public string Term { get; set; }
    }

    public class RemoveInventoryRequest
    {
        public long ProductVariationId { get; set; }
    }

    public class RemoveInventoryResponse
    {
    }

    public class RemoveProductFromGroupRequest
    {
        public long ProductId { get; set; }
    }

    public class RemoveProductFromGroupResponse
    {
    }

    public class RemoveProductImageRequest
    {
        public long ImageId { get; set; }
    }

    public class RemoveProductImageResponse
    {
    }

    public class RemoveProductRelationRequest
    {
        public long ProductId { get; set; }

        public long RelatedProductId { get; set; }
    }

    public class RemoveProductRelationResponse
    {
    }

    public class RemoveProductTranslationRequest
    {
        public long ProductId { get; set; }

        public long LocaleId { get; set; }
    }

    public class RemoveProductTranslationResponse
    {
    }

    public class SearchActiveProductsRequest : ProductSearchRequest
    {
    }

    public class SearchProductsByDepartmentAndManufacturerRequest : ProductSearchRequest
    {
        public long DepartmentId { get; set; }

        public long ManufacturerId { get; set; }
    }

    public class SearchProductsByDepartmentRequest : ProductSearchRequest
    {
        public long DepartmentId { get; set; }
    }

    public class SearchProductsByManufacturerRequest : ProductSearchRequest
    {
        public long ManufacturerId { get; set; }
    }

    public class SearchProductsRequest : ProductSearchRequest
    {
    }

    public class SetProductGroupRequest
    {
        public long ProductId { get; set; }

        [Required]
        public List<long> ProductIds { get; set; }
    }

    public class SetProductGroupResponse
    {
        public long GroupId { get; set; }

        public List<long> ProductIds { get; set; }
    }

    public class SetProductImageRequest
    {
        public long ProductId { get; set; }

        public long ImageId { get; set; }

        [Required]
        public string Url { get; set; }

        public string AltText { get; set; }

        public int SortOrder { get; set; }

        public bool IsMain { get; set; }
    }

    public class SetProductImageResponse
    {
        public ProductImage Image { get; set; }
    }

    public class SetProductImagesRequest
    {
        public long ProductId { get; set; }

        /// <summary>
        /// Takes whole ProductImage entities rather than ids. [Required] rejects only a null list,
        /// so an empty list passes.
        /// </summary>
        [Required]
        public List<ProductImage> Images { get; set; }
    }

    public class SetProductImagesResponse
    {
        public List<ProductImage> Images { get; set; }
    }

    public class SetRelatedProductsRequest
    {
        public long ProductId { get; set; }

        [Required]
        public List<long> RelatedProductIds { get; set; }
    }

    public class SetRelatedProductsResponse
    {
        public List<Product> RelatedProducts { get; set; }
    }

    /// <summary>A listing of the products of a shop.</summary>
    public abstract class ShopProductsRequest : ProductsPageRequest
    {
        /// <summary>
        /// No Range here, unlike CreateProductRequest.ShopId, so a listing request with ShopId 0
        /// passes attribute validation.
        /// </summary>
        public long ShopId { get; set; }
    }

    public class UpdateInventoriesRequest
    {
        /// <summary>
        /// Carries Dal Inventory entities rather than ids and quantities. An empty list passes
        /// [Required].
        /// </summary>
        [Required]
        public List<Inventory> Inventories { get; set; }
    }

    public class UpdateInventoriesResponse
    {
        public List<Inventory> Inventories { get; set; }
    }

    public class UpdateInventoryRequest
    {
        public long ProductVariationId { get; set; }

        public int QuantityOnHand { get; set; }
    }

    public class UpdateInventoryResponse
    {
        public Inventory Inventory { get; set; }
    }

    public class UpdateProductDigitalDownloadRequest
    {
        public long DigitalDownloadId { get; set; }

        [Required]
        public string Name { get; set; }

        [Required]
        public string Url { get; set; }

        [Range(0, int.MaxValue)]
        public int MaxDownloads { get; set; }
    }

    public class UpdateProductDigitalDownloadResponse
    {
        public ProductDigitalDownload DigitalDownload { get; set; }
    }

    /// <summary>
    /// Mirrors the fields of CreateProductRequest without ShopId, but as a separate class, not a
    /// subclass. An attribute added to one is therefore not picked up by the other.
    /// </summary>
    public class UpdateProductRequest
    {
        public long ProductId { get; set; }

        public long LocaleId { get; set; }

        [Required]
        public string Name { get; set; }

        public string Description { get; set; }

        public string ModelNumber { get; set; }

        public long? ManufacturerId { get; set; }

        public long? ProductTypeId { get; set; }

        public bool Active { get; set; }

        public bool FeaturedHome { get; set; }

        public bool FeaturedDepartment { get; set; }
    }

    public class UpdateProductResponse
    {
        public Product Product { get; set; }

        public ProductTranslation Translation { get; set; }
    }
}
