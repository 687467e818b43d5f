namespace Telravex.Acs.Services.Messages.ProductTyping
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using Telravex.Acs.Dal;

    public class CreateProductTypeRequest
    {
        [Range(1, long.MaxValue)]
        public long ShopId { get; set; }

        [Required]
        public string Name { get; set; }

        /// <summary>The names of the attributes that products of the type carry, in order.</summary>
        public List<string> Attributes { get; set; }
    }

    public class CreateProductTypeResponse
    {
        public ProductType ProductType { get; set; }

        public List<ProductTypeAttribute> Attributes { get; set; }
    }

    public class DeleteProductTypeRequest
    {
        public long ProductTypeId { get; set; }
    }

    public class DeleteProductTypeResponse
    {
    }

    public class GetProductTypeRequest
    {
        public long ProductTypeId { get; set; }
    }

    public class GetProductTypeResponse
    {
        public ProductType ProductType { get; set; }

        public List<ProductTypeAttribute> Attributes { get; set; }
    }

    public class GetProductTypesRequest
    {
        public long ShopId { get; set; }
    }

    public class GetProductTypesResponse
    {
        public List<ProductType> ProductTypes { get; set; }
    }

    public class GetTypingInformationRequest
    {
        public long ProductId { get; set; }
    }

    public class ModifyProductTypeRequest
    {
        public long ProductTypeId { get; set; }

        [Required]
        public string Name { get; set; }

        /// <summary>The attribute names the type carries from now on, in order; null leaves them as they are.</summary>
        public List<string> Attributes { get; set; }
    }

    public class ModifyProductTypeResponse
    {
        public ProductType ProductType { get; set; }

        public List<ProductTypeAttribute> Attributes { get; set; }
    }

    public class SaveTypingInformationRequest
    {
        public long ProductId { get; set; }

        /// <summary>Values by ProductTypeAttributeId; attributes not named keep their values.</summary>
        [Required]
        public List<ProductTypingValue> Values { get; set; }
    }

    /// <summary>A product's type, the attributes of that type and the product's values for them.</summary>
    public class TypingInformationResponse
    {
        public long ProductId { get; set; }

        public ProductType ProductType { get; set; }

        public List<ProductTypeAttribute> Attributes { get; set; }

        public List<ProductTypingValue> Values { get; set; }
    }
}
