namespace Telravex.Acs.Services.Messages.RecurringProfiles
{
    public class AddProductToRecurringProfilesRequest
    {
    }

    public class AddProductToRecurringProfilesResponse
    {
    }

    public class CreateRecurringProfileRequest
    {
    }

    public class CreateRecurringProfileResponse
    {
    }

    public class DeleteRecurringProfileRequest
    {
    }

    public class DeleteRecurringProfileResponse
    {
    }

    public class GetActiveRecurringProfilesByProductIdRequest
    {
    }

    public class GetActiveRecurringProfilesByProductIdResponse
    {
    }

    public class GetAllDurationModifiersRequest
    {
    }

    public class GetAllDurationModifiersResponse
    {
    }

    public class GetAllRecurringProfilesByProductAssociationRequest
    {
    }

    public class GetAllRecurringProfilesByProductAssociationResponse
    {
    }

    public class GetAllRecurringProfilesRequest
    {
    }

    public class GetAllRecurringProfilesResponse
    {
    }

    public class GetRecurringProfileByNameRequest
    {
    }

    public class GetRecurringProfileByNameResponse
    {
    }

    public class GetRecurringProfileRequest
    {
    }

    public class GetRecurringProfileResponse
    {
    }

    public class GetRecurringProfilesByProductIdRequest
    {
    }

    public class GetRecurringProfilesByProductIdResponse
    {
    }

    public class RemoveProductFromAllProfilesRequest
    {
    }

    public class RemoveProductFromAllProfilesResponse
    {
    }

    public class UpdateRecurringProfileRequest
    {
    }

    public class UpdateRecurringProfileResponse
    {
    }
}
