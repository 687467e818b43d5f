/*
 * Declares the department operations as a contract: creating a department with an id, searching
 * active departments, reading by parent and reading parents, and reading a department list.
 */
namespace Telravex.Acs.Services
{
    using Telravex.Acs.Services.Messages.Departments;

    /// <summary>The operations of the DepartmentService.</summary>
    public interface IDepartmentService
    {
        /// <summary>
        /// The only create declared here takes an id, and this interface declares no update or
        /// delete.
        /// </summary>
        CreateDepartmentWithIdResponse CreateDepartmentWithId(CreateDepartmentWithIdRequest request);

        GetActiveDepartmentsBySearchResponse GetActiveDepartmentsBySearch(GetActiveDepartmentsBySearchRequest request);

        GetByParentResponse GetByParent(GetByParentRequest request);

        GetParentsResponse GetParents(GetParentsRequest request);

        ReadDepartmentListResponse ReadDepartmentList(ReadDepartmentListRequest request);
    }
}
