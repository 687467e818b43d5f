namespace Telravex.Acs.Services.Messages.Manufacturers
{
    public class CreateManufacturerRequest
    {
    }

    public class CreateManufacturerResponse
    {
    }

    public class ManufacturerCreateDiscountRequest
    {
    }

    public class ManufacturerCreateDiscountResponse
    {
    }

    public class ManufacturerDeleteDiscountRequest
    {
    }

    public class ManufacturerDeleteDiscountResponse
    {
    }

    public class ManufacturerGetDiscountByIdRequest
    {
    }

    public class ManufacturerGetDiscountByIdResponse
    {
    }

    public class ManufacturerReadAllActiveRequest
    {
    }

    public class ManufacturerReadAllActiveResponse
    {
    }

    public class ManufacturerReadAllDiscountsRequest
    {
    }

    public class ManufacturerReadAllDiscountsResponse
    {
    }

    public class ManufacturerReadAllRequest
    {
    }

    public class ManufacturerReadAllResponse
    {
    }

    public class ManufacturerReadByIdRequest
    {
    }

    public class ManufacturerReadByIdResponse
    {
    }

    public class ManufacturerReadByNameRequest
    {
    }

    public class ManufacturerReadByNameResponse
    {
    }

    public class ManufacturerReadPagedBySearchRequest
    {
    }

    public class ManufacturerReadPagedBySearchResponse
    {
    }

    public class ManufacturerUpdateDiscountRequest
    {
    }

    public class ManufacturerUpdateDiscountResponse
    {
    }

    public class ToggleActiveManufacturerRequest
    {
    }

    public class ToggleActiveManufacturerResponse
    {
    }

    public class UpdateManufacturerRequest
    {
    }

    public class UpdateManufacturerResponse
    {
    }
}
