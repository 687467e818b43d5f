namespace Telravex.Acs.Dal
{
    /// <summary>The name and description of a department in one locale.</summary>
    public class DepartmentTranslation
    {
        public long Id { get; set; }

        public long DepartmentId { get; set; }

        public long LocaleId { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }
    }
}
