namespace Telravex.Acs.Dal
{
    /// <summary>A named group of the customers of a shop.</summary>
    public class CustomerGroup
    {
        public long Id { get; set; }

        public long ShopId { get; set; }

        public string Name { get; set; }
    }

    /// <summary>Puts a customer in a group.</summary>
    public class CustomerGroupMember
    {
        public long Id { get; set; }

        public long CustomerGroupId { get; set; }

        public long CustomerId { get; set; }
    }

    /// <summary>Links a product with a group: a product linked to groups is for their members only.</summary>
    public class CustomerGroupProduct
    {
        public long Id { get; set; }

        public long CustomerGroupId { get; set; }

        public long ProductId { get; set; }
    }

    /// <summary>Links a department with a group: a department linked to groups is for their members only.</summary>
    public class CustomerGroupDepartment
    {
        public long Id { get; set; }

        public long CustomerGroupId { get; set; }

        public long DepartmentId { get; set; }
    }

    /// <summary>An amount or percentage off for the members of a group, in one currency, over a date range.</summary>
    public class CustomerGroupDiscount : DatedDiscount
    {
        public long CustomerGroupId { get; set; }
    }
}
