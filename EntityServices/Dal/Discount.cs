namespace Telravex.Acs.Dal
{
    /// <summary>A discount in percent on the products of a department.</summary>
    public class Discount
    {
        public long Id { get; set; }

        public long ShopId { get; set; }

        public long? DepartmentId { get; set; }

        public string Name { get; set; }

        public decimal Percent { get; set; }
    }

    /// <summary>The discounted price of a product variation in a currency.</summary>
    public class DiscountPrice
    {
        public long Id { get; set; }

        public long ProductVariationId { get; set; }

        public string CurrencyCode { get; set; }

        public decimal Price { get; set; }
    }

    /// <summary>A discount in percent on a purchase of at least a minimum amount in a currency.</summary>
    public class PurchaseDiscount
    {
        public long Id { get; set; }

        public long ShopId { get; set; }

        public string CurrencyCode { get; set; }

        public decimal MinimumAmount { get; set; }

        public decimal Percent { get; set; }
    }
}
