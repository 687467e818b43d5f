/*
 * Request and response shapes for creating carriers, reading one carrier or all of a shop's
 * carriers, updating them and deleting them; single-item responses wrap the stored Carrier.
 */
namespace Telravex.Acs.Services.Messages.Carriers
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using Telravex.Acs.Dal;

    public class CreateCarrierRequest
    {
        public long ShopId { get; set; }

        [Required]
        public string Name { get; set; }

        /// <summary>
        /// Optional free text; nothing checks it as an address.
        /// </summary>
        public string TrackingUrl { get; set; }

        public bool Active { get; set; }
    }

    public class CreateCarrierResponse
    {
        public Carrier Carrier { get; set; }
    }

    public class DeleteCarrierRequest
    {
        public long Id { get; set; }
    }

    /// <summary>
    /// Empty: deletion sends no data back.
    /// </summary>
    public class DeleteCarrierResponse
    {
    }

    public class GetCarrierRequest
    {
        public long Id { get; set; }
    }

    public class GetCarrierResponse
    {
        public Carrier Carrier { get; set; }
    }

    public class GetCarriersRequest
    {
        public long ShopId { get; set; }
    }

    public class GetCarriersResponse
    {
        public List<Carrier> Carriers { get; set; }
    }

    /// <summary>
    /// Holds no ShopId, so a carrier's shop cannot be changed through it.
    /// </summary>
    public class UpdateCarrierRequest
    {
        public long Id { get; set; }

        [Required]
        public string Name { get; set; }

        public string TrackingUrl { get; set; }

        public bool Active { get; set; }
    }

    public class UpdateCarrierResponse
    {
        public Carrier Carrier { get; set; }
    }
}
