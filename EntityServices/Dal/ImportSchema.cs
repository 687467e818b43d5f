namespace Telravex.Acs.Dal
{
    /// <summary>The columns that an import of one type reads: the property names of its create request, comma-separated.</summary>
    public class ImportSchema
    {
        public long Id { get; set; }

        public string Type { get; set; }

        public string Columns { get; set; }
    }
}
