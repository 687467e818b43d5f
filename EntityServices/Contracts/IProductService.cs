/*
 * Declares the product operations as a contract, the largest in this set. It covers product
 * create, update and delete, translations, department links, related and grouped products, many
 * list reads and searches, inventories, images, digital downloads, predictive search, type-based
 * reads and comparisons. Most list reads return the shared ProductsResponse, so one result shape
 * serves feature lists, searches and department reads. Request types are more varied, and several
 * methods share a request type with a sibling.
 */
namespace Telravex.Acs.Services
{
    using Telravex.Acs.Services.Messages.Products;

    /// <summary>The operations of the ProductService.</summary>
    public interface IProductService
    {
        CreateProductResponse CreateProduct(CreateProductRequest request);

        /// <summary>
        /// Returns the same CreateProductResponse as CreateProduct, though it takes its own
        /// CreateProductWithIdRequest.
        /// </summary>
        CreateProductResponse CreateProductWithId(CreateProductWithIdRequest request);

        UpdateProductResponse UpdateProduct(UpdateProductRequest request);

        DeleteProductResponse DeleteProduct(DeleteProductRequest request);

        RemoveProductTranslationResponse RemoveTranslation(RemoveProductTranslationRequest request);

        /// <summary>
        /// The message names spell Productwith with a lowercase w while the method name uses With,
        /// so the types must be written as they stand.
        /// </summary>
        AssociateProductwithDepartmentsResponse AssociateProductWithDepartments(AssociateProductwithDepartmentsRequest request);

        DisassociateProductWithDepartmentsResponse DisassociateProductWithDepartments(DisassociateProductWithDepartmentsRequest request);

        /// <summary>
        /// Related products and product groups each have a set or add method paired with a remove
        /// method.
        /// </summary>
        SetRelatedProductsResponse SetRelatedProducts(SetRelatedProductsRequest request);

        RemoveProductRelationResponse RemoveProductRelation(RemoveProductRelationRequest request);

        SetProductGroupResponse AddProductsToGroup(SetProductGroupRequest request);

        RemoveProductFromGroupResponse RemoveProductFromGroup(RemoveProductFromGroupRequest request);

        /// <summary>
        /// GetProduct and GetActiveProduct share GetProductRequest and GetProductResponse, so only
        /// the method chosen decides whether the active filter applies.
        /// </summary>
        GetProductResponse GetProduct(GetProductRequest request);

        GetProductResponse GetActiveProduct(GetProductRequest request);

        GetProductWithDetailsResponse GetProductWithDetails(GetProductWithDetailsRequest request);

        /// <summary>
        /// From here the list reads return ProductsResponse, so a change to that type reaches every
        /// one of them.
        /// </summary>
        ProductsResponse GetProducts(GetProductsRequest request);

        ProductsResponse GetProductsByDepartmentAll(GetProductsByDepartmentAllRequest request);

        /// <summary>
        /// GetProductsByDepartment and GetProductsByDepartmentAdmin take the same
        /// GetProductsByDepartmentRequest, while GetProductsByDepartmentAll has its own request
        /// type.
        /// </summary>
        ProductsResponse GetProductsByDepartment(GetProductsByDepartmentRequest request);

        ProductsResponse GetProductsByDepartmentAdmin(GetProductsByDepartmentRequest request);

        ProductsResponse GetProductsByManufacturer(GetProductsByManufacturerRequest request);

        /// <summary>
        /// Takes GetProductsByManufacturerRequest, the same request as GetProductsByManufacturer,
        /// so the model number read draws its input from the manufacturer request type.
        /// </summary>
        ProductsResponse GetProductsModelNo(GetProductsByManufacturerRequest request);

        /// <summary>
        /// Feature, new, date range, related, group, also bought, top selling and sale reads each
        /// have their own request type but share ProductsResponse.
        /// </summary>
        ProductsResponse GetProductsDepartmentFeatured(GetProductsDepartmentFeaturedRequest request);

        ProductsResponse GetProductsHomeFeatured(GetProductsHomeFeaturedRequest request);

        ProductsResponse GetProductsNew(GetProductsNewRequest request);

        ProductsResponse GetProductsPurchasedInDateRange(GetProductsPurchasedInDateRangeRequest request);

        ProductsResponse GetRelatedProducts(GetRelatedProductsRequest request);

        ProductsResponse GetProductsGroupByProductId(GetProductsGroupByProductIdRequest request);

        ProductsResponse GetProductsAlsoBought(GetProductsAlsoBoughtRequest request);

        ProductsResponse GetProductsTopSelling(GetProductsTopSellingRequest request);

        ProductsResponse GetProductsOnSale(GetProductsOnSaleRequest request);

        /// <summary>
        /// The five search methods share ProductsResponse and differ by scope: all, active only,
        /// department, manufacturer, or both department and manufacturer.
        /// </summary>
        ProductsResponse SearchProducts(SearchProductsRequest request);

        ProductsResponse SearchActiveProducts(SearchActiveProductsRequest request);

        ProductsResponse SearchProductsByDepartment(SearchProductsByDepartmentRequest request);

        ProductsResponse SearchProductsByManufacturer(SearchProductsByManufacturerRequest request);

        ProductsResponse SearchProductsByDepartmentAndManufacturer(SearchProductsByDepartmentAndManufacturerRequest request);

        /// <summary>
        /// Unlike the searches above, this search returns its own
        /// GetActiveProductsBySearchResponse.
        /// </summary>
        GetActiveProductsBySearchResponse GetActiveProductsBySearch(GetActiveProductsBySearchRequest request);

        GetDigitalDownloadsByProductResponse GetDigitalDownloadsByProduct(GetDigitalDownloadsByProductRequest request);

        /// <summary>
        /// Inventory operations start here: a bulk update, a single update, a read and a remove,
        /// each with its own message pair.
        /// </summary>
        UpdateInventoriesResponse UpdateInventories(UpdateInventoriesRequest request);

        UpdateInventoryResponse UpdateInventory(UpdateInventoryRequest request);

        GetInventoriesResponse GetInventories(GetInventoriesRequest request);

        RemoveInventoryResponse RemoveInventory(RemoveInventoryRequest request);

        /// <summary>
        /// Image operations include a bulk set, a single set and a remove, with a read declared
        /// further down.
        /// </summary>
        SetProductImagesResponse SetProductImages(SetProductImagesRequest request);

        SetProductImageResponse SetProductImage(SetProductImageRequest request);

        RemoveProductImageResponse RemoveProductImage(RemoveProductImageRequest request);

        /// <summary>
        /// Digital downloads have create and update here, and a read by product declared above.
        /// </summary>
        CreateProductDigitalDownloadResponse CreateProductDigitalDownload(CreateProductDigitalDownloadRequest request);

        UpdateProductDigitalDownloadResponse UpdateProductDigitalDownload(UpdateProductDigitalDownloadRequest request);

        GetPredictiveSearchResultsResponse GetPredictiveSearchResults(GetPredictiveSearchResultsRequest request);

        GetProductsByTypeNameResponse GetProductsByTypeName(GetProductsByTypeNameRequest request);

        /// <summary>
        /// The read by ids returns ProductsResponse, while the comparison and image reads below
        /// have response types of their own.
        /// </summary>
        ProductsResponse GetActiveProductsByIds(GetActiveProductsByIdsRequest request);

        GetProductsComparisonResponse GetProductsComparison(GetProductsComparisonRequest request);

        GetProductImagesResponse GetProductImages(GetProductImagesRequest request);
    }
}
