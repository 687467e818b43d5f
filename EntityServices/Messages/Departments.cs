namespace Telravex.Acs.Services.Messages.Departments
{
    using System.Collections.Generic;
    using System.ComponentModel.DataAnnotations;
    using Telravex.Acs.Dal;

    public class CreateDepartmentWithIdRequest
    {
        /// <summary>The id the department is stored under.</summary>
        [Range(1, long.MaxValue)]
        public long Id { get; set; }

        public long ShopId { get; set; }

        /// <summary>The department above this one in the same shop; none for a top-level department.</summary>
        public long? ParentId { get; set; }

        public bool Active { get; set; }

        /// <summary>The address of the department's image; no image where it is empty.</summary>
        public string ImageUrl { get; set; }

        public string ImageAlternateText { get; set; }

        /// <summary>The department's name and description per locale (DepartmentId is set by the service).</summary>
        [Required]
        [MinLength(1)]
        public List<DepartmentTranslation> Translations { get; set; }
    }

    public class CreateDepartmentWithIdResponse
    {
        public Department Department { get; set; }
    }

    public class GetActiveDepartmentsBySearchRequest
    {
        public long ShopId { get; set; }

        public long LocaleId { get; set; }

        [Required]
        public string SearchTerm { get; set; }
    }

    public class GetActiveDepartmentsBySearchResponse
    {
        public List<GetDepartmentTranslationByShop> Departments { get; set; }
    }

    public class GetByParentRequest
    {
        public long ParentId { get; set; }

        public long LocaleId { get; set; }
    }

    public class GetByParentResponse
    {
        public List<GetDepartmentTranslationByShop> Departments { get; set; }
    }

    /// <summary>A department of a shop with its name and description in one locale, its image and page addresses.</summary>
    public class GetDepartmentTranslationByShop
    {
        public long DepartmentId { get; set; }

        public long ShopId { get; set; }

        public long? ParentId { get; set; }

        public bool Active { get; set; }

        /// <summary>The name in the locale; null where the department has none there.</summary>
        public string Name { get; set; }

        public string Description { get; set; }

        public long? ImageId { get; set; }

        public string ImageUrl { get; set; }

        public string PageUrl { get; set; }
    }

    public class GetParentsRequest
    {
        public long DepartmentId { get; set; }

        public long LocaleId { get; set; }
    }

    public class GetParentsResponse
    {
        /// <summary>The departments above the one asked for, from the top-level one down to its parent.</summary>
        public List<GetDepartmentTranslationByShop> Departments { get; set; }
    }

    public class ReadDepartmentListRequest
    {
        public long ShopId { get; set; }

        public long LocaleId { get; set; }
    }

    public class ReadDepartmentListResponse
    {
        public List<GetDepartmentTranslationByShop> Departments { get; set; }
    }
}
