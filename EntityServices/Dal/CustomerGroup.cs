namespace Telravex.Acs.Dal
{
    /// <summary>A named group of the customers of a shop.</summary>
    public class CustomerGroup
    {
        public long Id { get; set; }

        public long ShopId { get; set; }

        public string Name { get; set; }
    }

    /// <summary>A discount in percent that the customers of a group get.</summary>
    public class CustomerGroupDiscount
    {
        public long Id { get; set; }

        public long CustomerGroupId { get; set; }

        public decimal Percent { get; set; }
    }
}
