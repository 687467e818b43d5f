/*
 * Holds a shop's product row: its optional manufacturer and product type by id, model number,
 * whether it is active, where it is featured, and when it was added.
 */
namespace Telravex.Acs.Dal
{
    using System;

    /// <summary>A product of a shop.</summary>
    public class Product
    {
        public long Id { get; set; }

        public long ShopId { get; set; }

        public long? ManufacturerId { get; set; }

        public long? ProductTypeId { get; set; }

        public string ModelNumber { get; set; }

        public bool Active { get; set; }

        public bool FeaturedHome { get; set; }

        public bool FeaturedDepartment { get; set; }

        public DateTime DateAdded { get; set; }
    }
}
