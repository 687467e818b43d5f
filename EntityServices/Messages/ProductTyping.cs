namespace Telravex.Acs.Services.Messages.ProductTyping
{
    public class CreateProductTypeRequest
    {
    }

    public class CreateProductTypeResponse
    {
    }

    public class DeleteProductTypeRequest
    {
    }

    public class DeleteProductTypeResponse
    {
    }

    public class GetProductTypeRequest
    {
    }

    public class GetProductTypeResponse
    {
    }

    public class GetProductTypesRequest
    {
    }

    public class GetProductTypesResponse
    {
    }

    public class GetTypingInformationRequest
    {
    }

    public class ModifyProductTypeRequest
    {
    }

    public class ModifyProductTypeResponse
    {
    }

    public class SaveTypingInformationRequest
    {
    }

    public class TypingInformationResponse
    {
    }
}
