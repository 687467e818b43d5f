namespace Telravex.Acs.Services.Messages.ProductVariations
{
    public class CreateProductVariationRequest
    {
    }

    public class CreateProductVariationResponse
    {
    }

    public class DeleteProductVariationRequest
    {
    }

    public class DeleteProductVariationResponse
    {
    }

    public class GetProductVariationByTypeNameRequest
    {
    }

    public class GetProductVariationByTypeNameResponse
    {
    }

    public class GetProductVariationRequest
    {
    }

    public class GetProductVariationResponse
    {
    }

    public class GetProductVariationsRequest
    {
    }

    public class GetProductVariationsResponse
    {
    }

    public class NewGetProductVariationResponse
    {
    }

    public class NewGetProductVariationsRequest
    {
    }

    public class UpdateProductVariationRequest
    {
    }

    public class UpdateProductVariationResponse
    {
    }
}
