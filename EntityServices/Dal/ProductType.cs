namespace Telravex.Acs.Dal
{
    /// <summary>A type of product, naming the attributes that its products carry.</summary>
    public class ProductType
    {
        public long Id { get; set; }

        public long ShopId { get; set; }

        public string Name { get; set; }
    }
}
