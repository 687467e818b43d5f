namespace Telravex.Acs.Services.Messages.Products
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using Telravex.Acs.Dal;

    public class AssociateProductwithDepartmentsRequest
    {
        public long ProductId { get; set; }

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

        [Required]
        public string Name { get; set; }

        [Required]
        public string Url { get; set; }

        [Range(0, int.MaxValue)]
        public int MaxDownloads { get; set; }
    }

    public class CreateProductDigitalDownloadResponse
    {
        public ProductDigitalDownload DigitalDownload { get; set; }
    }

    public class CreateProductRequest
    {
        [Range(1, long.MaxValue)]
        public long ShopId { get; set; }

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

    public class CreateProductResponse
    {
        public Product Product { get; set; }

        public ProductTranslation Translation { get; set; }
    }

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

    public class GetActiveProductsByIdsRequest
    {
        public List<long> ProductIds { get; set; }

        public long LocaleId { get; set; }
    }

    public class GetActiveProductsBySearchRequest
    {
        public long ShopId { get; set; }

        public long LocaleId { get; set; }

        public string Term { get; set; }

        public int PageIndex { get; set; }

        public int PageSize { get; set; }
    }

    public class GetActiveProductsBySearchResponse
    {
        public List<Product> Products { get; set; }

        public int TotalCount { get; set; }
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

    public class GetPredictiveSearchResultsRequest
    {
        public long ShopId { get; set; }

        public long LocaleId { get; set; }

        public string Term { get; set; }

        public int PageSize { get; set; }
    }

    public class GetPredictiveSearchResultsResponse
    {
        public List<Product> Products { get; set; }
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

    public class GetProductWithDetailsResponse
    {
        public Product Product { get; set; }

        public List<ProductTranslation> Translations { get; set; }

        public List<Department> Departments { get; set; }

        public List<ProductImage> Images { get; set; }

        public List<Product> RelatedProducts { get; set; }

        public List<ProductDigitalDownload> DigitalDownloads { get; set; }
    }

    public class GetProductsAlsoBoughtRequest
    {
        public long ProductId { get; set; }

        public long LocaleId { get; set; }

        public int PageIndex { get; set; }

        public int PageSize { get; set; }
    }

    public class GetProductsByDepartmentAllRequest
    {
        public long ShopId { get; set; }

        public long LocaleId { get; set; }

        public long DepartmentId { get; set; }

        public int PageIndex { get; set; }

        public int PageSize { get; set; }
    }

    public class GetProductsByDepartmentRequest
    {
        public long ShopId { get; set; }

        public long LocaleId { get; set; }

        public long DepartmentId { get; set; }

        public int PageIndex { get; set; }

        public int PageSize { get; set; }
    }

    public class GetProductsByManufacturerRequest
    {
        public long ShopId { get; set; }

        public long LocaleId { get; set; }

        public long ManufacturerId { get; set; }

        public int PageIndex { get; set; }

        public int PageSize { get; set; }
    }

    public class GetProductsByTypeNameRequest
    {
        public long ShopId { get; set; }

        public long LocaleId { get; set; }

        public string TypeName { get; set; }

        public int PageIndex { get; set; }

        public int PageSize { get; set; }
    }

    public class GetProductsByTypeNameResponse
    {
        public List<Product> Products { get; set; }

        public int TotalCount { get; set; }
    }

    public class GetProductsComparisonRequest
    {
        public List<long> ProductIds { get; set; }

        public long LocaleId { get; set; }
    }

    public class GetProductsComparisonResponse
    {
        public List<Product> Products { get; set; }
    }

    public class GetProductsDepartmentFeaturedRequest
    {
        public long ShopId { get; set; }

        public long LocaleId { get; set; }

        public long DepartmentId { get; set; }

        public int PageIndex { get; set; }

        public int PageSize { get; set; }
    }

    public class GetProductsGroupByProductIdRequest
    {
        public long ProductId { get; set; }

        public long LocaleId { get; set; }
    }

    public class GetProductsHomeFeaturedRequest
    {
        public long ShopId { get; set; }

        public long LocaleId { get; set; }

        public int PageIndex { get; set; }

        public int PageSize { get; set; }
    }

    public class GetProductsNewRequest
    {
        public long ShopId { get; set; }

        public long LocaleId { get; set; }

        public int PageIndex { get; set; }

        public int PageSize { get; set; }
    }

    public class GetProductsOnSaleRequest
    {
        public long ShopId { get; set; }

        public long LocaleId { get; set; }

        public int PageIndex { get; set; }

        public int PageSize { get; set; }
    }

    public class GetProductsPurchasedInDateRangeRequest
    {
        public long ShopId { get; set; }

        public long LocaleId { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public int PageIndex { get; set; }

        public int PageSize { get; set; }
    }

    public class GetProductsRequest
    {
        public long ShopId { get; set; }

        public long LocaleId { get; set; }

        public int PageIndex { get; set; }

        public int PageSize { get; set; }
    }

    public class GetProductsTopSellingRequest
    {
        public long ShopId { get; set; }

        public long LocaleId { get; set; }

        public int PageIndex { get; set; }

        public int PageSize { get; set; }
    }

    public class GetRelatedProductsRequest
    {
        public long ProductId { get; set; }

        public long LocaleId { get; set; }

        public int PageIndex { get; set; }

        public int PageSize { get; set; }
    }

    public class ProductsResponse
    {
        public List<Product> Products { get; set; }

        public int TotalCount { get; set; }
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

    public class SearchActiveProductsRequest
    {
        public long ShopId { get; set; }

        public long LocaleId { get; set; }

        public string Term { get; set; }

        public int PageIndex { get; set; }

        public int PageSize { get; set; }
    }

    public class SearchProductsByDepartmentAndManufacturerRequest
    {
        public long ShopId { get; set; }

        public long LocaleId { get; set; }

        public long DepartmentId { get; set; }

        public long ManufacturerId { get; set; }

        public string Term { get; set; }

        public int PageIndex { get; set; }

        public int PageSize { get; set; }
    }

    public class SearchProductsByDepartmentRequest
    {
        public long ShopId { get; set; }

        public long LocaleId { get; set; }

        public long DepartmentId { get; set; }

        public string Term { get; set; }

        public int PageIndex { get; set; }

        public int PageSize { get; set; }
    }

    public class SearchProductsByManufacturerRequest
    {
        public long ShopId { get; set; }

        public long LocaleId { get; set; }

        public long ManufacturerId { get; set; }

        public string Term { get; set; }

        public int PageIndex { get; set; }

        public int PageSize { get; set; }
    }

    public class SearchProductsRequest
    {
        public long ShopId { get; set; }

        public long LocaleId { get; set; }

        public string Term { get; set; }

        public int PageIndex { get; set; }

        public int PageSize { get; set; }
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

    public class UpdateInventoriesRequest
    {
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
