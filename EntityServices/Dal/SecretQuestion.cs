namespace Telravex.Acs.Dal
{
    /// <summary>A secret question that a shop offers its customers and users.</summary>
    public class SecretQuestion
    {
        public long Id { get; set; }

        public long ShopId { get; set; }

        public string Question { get; set; }
    }
}
