namespace Telravex.Acs.Dal
{
    /// <summary>A locale by its culture code, such as en-US.</summary>
    public class Locale
    {
        public long Id { get; set; }

        public string Code { get; set; }

        public string Name { get; set; }
    }
}
