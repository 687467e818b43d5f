namespace Telravex.Acs.Dal
{
    /// <summary>Links a product with one department it is shown in.</summary>
    public class ProductDepartment
    {
        public long Id { get; set; }

        public long ProductId { get; set; }

        public long DepartmentId { get; set; }
    }
}
