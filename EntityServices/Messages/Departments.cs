namespace Telravex.Acs.Services.Messages.Departments
{
    public class CreateDepartmentWithIdRequest
    {
    }

    public class CreateDepartmentWithIdResponse
    {
    }

    public class GetActiveDepartmentsBySearchRequest
    {
    }

    public class GetActiveDepartmentsBySearchResponse
    {
    }

    public class GetByParentRequest
    {
    }

    public class GetByParentResponse
    {
    }

    public class GetDepartmentTranslationByShop
    {
    }

    public class GetParentsRequest
    {
    }

    public class GetParentsResponse
    {
    }

    public class ReadDepartmentListRequest
    {
    }

    public class ReadDepartmentListResponse
    {
    }
}
