/*
 * Request and response shapes for a shop's quantity price tiers. Responses write the data-access
 * type as Dal.PriceTier, since inside this namespace the bare name PriceTier resolves to the
 * namespace itself.
 */
namespace Telravex.Acs.Services.Messages.PriceTier
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;

    public class CreatePriceTierRequest
    {
        public long ShopId { get; set; }

        /// <summary>
        /// A MinimumQuantity of 0 fails; 1 is the least threshold accepted.
        /// </summary>
        [Range(1, int.MaxValue)]
        public int MinimumQuantity { get; set; }

        /// <summary>
        /// The bounds are inclusive: 0 and 100 pass, 12.5 passes and 100.01 fails.
        /// </summary>
        [Range(0, 100)]
        public decimal PercentOff { get; set; }
    }

    public class CreatePriceTierResponse
    {
        public Dal.PriceTier PriceTier { get; set; }
    }

    public class DeletePriceTierRequest
    {
        public long Id { get; set; }
    }

    public class DeletePriceTierResponse
    {
    }

    public class GetAllPriceTiersRequest
    {
        public long ShopId { get; set; }
    }

    public class GetAllPriceTiersResponse
    {
        public List<Dal.PriceTier> PriceTiers { get; set; }
    }

    public class GetPriceTierRequest
    {
        public long Id { get; set; }
    }

    public class GetPriceTierResponse
    {
        public Dal.PriceTier PriceTier { get; set; }
    }

    public class UpdatePriceTierRequest
    {
        public long Id { get; set; }

        [Range(1, int.MaxValue)]
        public int MinimumQuantity { get; set; }

        [Range(0, 100)]
        public decimal PercentOff { get; set; }
    }

    public class UpdatePriceTierResponse
    {
        public Dal.PriceTier PriceTier { get; set; }
    }
}
