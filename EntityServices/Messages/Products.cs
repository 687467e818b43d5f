namespace Telravex.Acs.Services.Messages.Products
{
    public class AssociateProductwithDepartmentsRequest
    {
    }

    public class AssociateProductwithDepartmentsResponse
    {
    }

    public class CreateProductDigitalDownloadRequest
    {
    }

    public class CreateProductDigitalDownloadResponse
    {
    }

    public class CreateProductRequest
    {
    }

    public class CreateProductResponse
    {
    }

    public class CreateProductWithIdRequest
    {
    }

    public class DeleteProductRequest
    {
    }

    public class DeleteProductResponse
    {
    }

    public class DisassociateProductWithDepartmentsRequest
    {
    }

    public class DisassociateProductWithDepartmentsResponse
    {
    }

    public class GetActiveProductsByIdsRequest
    {
    }

    public class GetActiveProductsBySearchRequest
    {
    }

    public class GetActiveProductsBySearchResponse
    {
    }

    public class GetDigitalDownloadsByProductRequest
    {
    }

    public class GetDigitalDownloadsByProductResponse
    {
    }

    public class GetInventoriesRequest
    {
    }

    public class GetInventoriesResponse
    {
    }

    public class GetPredictiveSearchResultsRequest
    {
    }

    public class GetPredictiveSearchResultsResponse
    {
    }

    public class GetProductImagesRequest
    {
    }

    public class GetProductImagesResponse
    {
    }

    public class GetProductRequest
    {
    }

    public class GetProductResponse
    {
    }

    public class GetProductWithDetailsRequest
    {
    }

    public class GetProductWithDetailsResponse
    {
    }

    public class GetProductsAlsoBoughtRequest
    {
    }

    public class GetProductsByDepartmentAllRequest
    {
    }

    public class GetProductsByDepartmentRequest
    {
    }

    public class GetProductsByManufacturerRequest
    {
    }

    public class GetProductsByTypeNameRequest
    {
    }

    public class GetProductsByTypeNameResponse
    {
    }

    public class GetProductsComparisonRequest
    {
    }

    public class GetProductsComparisonResponse
    {
    }

    public class GetProductsDepartmentFeaturedRequest
    {
    }

    public class GetProductsGroupByProductIdRequest
    {
    }

    public class GetProductsHomeFeaturedRequest
    {
    }

    public class GetProductsNewRequest
    {
    }

    public class GetProductsOnSaleRequest
    {
    }

    public class GetProductsPurchasedInDateRangeRequest
    {
    }

    public class GetProductsRequest
    {
    }

    public class GetProductsTopSellingRequest
    {
    }

    public class GetRelatedProductsRequest
    {
    }

    public class ProductsResponse
    {
    }

    public class RemoveInventoryRequest
    {
    }

    public class RemoveInventoryResponse
    {
    }

    public class RemoveProductFromGroupRequest
    {
    }

    public class RemoveProductFromGroupResponse
    {
    }

    public class RemoveProductImageRequest
    {
    }

    public class RemoveProductImageResponse
    {
    }

    public class RemoveProductRelationRequest
    {
    }

    public class RemoveProductRelationResponse
    {
    }

    public class RemoveProductTranslationRequest
    {
    }

    public class RemoveProductTranslationResponse
    {
    }

    public class SearchActiveProductsRequest
    {
    }

    public class SearchProductsByDepartmentAndManufacturerRequest
    {
    }

    public class SearchProductsByDepartmentRequest
    {
    }

    public class SearchProductsByManufacturerRequest
    {
    }

    public class SearchProductsRequest
    {
    }

    public class SetProductGroupRequest
    {
    }

    public class SetProductGroupResponse
    {
    }

    public class SetProductImageRequest
    {
    }

    public class SetProductImageResponse
    {
    }

    public class SetProductImagesRequest
    {
    }

    public class SetProductImagesResponse
    {
    }

    public class SetRelatedProductsRequest
    {
    }

    public class SetRelatedProductsResponse
    {
    }

    public class UpdateInventoriesRequest
    {
    }

    public class UpdateInventoriesResponse
    {
    }

    public class UpdateInventoryRequest
    {
    }

    public class UpdateInventoryResponse
    {
    }

    public class UpdateProductDigitalDownloadRequest
    {
    }

    public class UpdateProductDigitalDownloadResponse
    {
    }

    public class UpdateProductRequest
    {
    }

    public class UpdateProductResponse
    {
    }
}
