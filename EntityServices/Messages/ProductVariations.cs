/*
 * Request and response shapes for product variations. A variation is created under a product with
 * SKU, weight, active flag and named options. It can be read by Id, by shop, by product or by type
 * name within a shop, and can be updated and deleted. Reads by product use
 * NewGetProductVariationsRequest with NewGetProductVariationResponse, which belong together
 * despite the singular response name.
 */
namespace Telravex.Acs.Services.Messages.ProductVariations
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using Telravex.Acs.Dal;

    public class CreateProductVariationRequest
    {
        public long ProductId { get; set; }

        /// <summary>
        /// A null or blank SKU fails, and so does a 101-character one; 100 characters pass.
        /// </summary>
        [Required]
        [StringLength(100)]
        public string Sku { get; set; }

        /// <summary>
        /// Weight has only a floor of zero, so 0 passes and -0.5 fails.
        /// </summary>
        [Range(0, double.MaxValue)]
        public decimal Weight { get; set; }

        public bool Active { get; set; }

        /// <summary>The options by name, e.g. Size = M, Colour = Red.</summary>
        public Dictionary<string, string> Options { get; set; }
    }

    public class CreateProductVariationResponse
    {
        public ProductVariation ProductVariation { get; set; }
    }

    public class DeleteProductVariationRequest
    {
        public long Id { get; set; }
    }

    public class DeleteProductVariationResponse
    {
    }

    public class GetProductVariationByTypeNameRequest
    {
        public long ShopId { get; set; }

        [Required]
        public string TypeName { get; set; }
    }

    public class GetProductVariationByTypeNameResponse
    {
        public List<ProductVariation> ProductVariations { get; set; }
    }

    public class GetProductVariationRequest
    {
        public long Id { get; set; }
    }

    public class GetProductVariationResponse
    {
        public ProductVariation ProductVariation { get; set; }
    }

    public class GetProductVariationsRequest
    {
        public long ShopId { get; set; }
    }

    public class GetProductVariationsResponse
    {
        public List<ProductVariation> ProductVariations { get; set; }
    }

    /// <summary>
    /// Same shape as GetProductVariationsResponse: one list of variations.
    /// </summary>
    public class NewGetProductVariationResponse
    {
        public List<ProductVariation> ProductVariations { get; set; }
    }

    public class NewGetProductVariationsRequest
    {
        public long ProductId { get; set; }
    }

    /// <summary>
    /// Carries no ProductId, so the request has no way to name another product.
    /// </summary>
    public class UpdateProductVariationRequest
    {
        public long Id { get; set; }

        [Required]
        [StringLength(100)]
        public string Sku { get; set; }

        [Range(0, double.MaxValue)]
        public decimal Weight { get; set; }

        public bool Active { get; set; }

        /// <summary>Where given, replaces the options of the variation; null keeps them.</summary>
        public Dictionary<string, string> Options { get; set; }
    }

    public class UpdateProductVariationResponse
    {
        public ProductVariation ProductVariation { get; set; }
    }
}
