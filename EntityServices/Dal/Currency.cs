namespace Telravex.Acs.Dal
{
    /// <summary>A currency by its ISO code.</summary>
    public class Currency
    {
        public long Id { get; set; }

        public string Code { get; set; }

        public string Name { get; set; }

        public string Symbol { get; set; }

        public bool Active { get; set; }
    }
}
