/*
 * Declares the recurring profile operations as a contract. It covers create, update, delete and
 * reads by id, by name and of all profiles, a read of duration modifiers, and the links between
 * products and profiles: add, remove from all, and reads by product id and by product association.
 */
namespace Telravex.Acs.Services
{
    using Telravex.Acs.Services.Messages.RecurringProfiles;

    /// <summary>The operations of the RecurringProfileService.</summary>
    public interface IRecurringProfileService
    {
        CreateRecurringProfileResponse CreateRecurringProfile(CreateRecurringProfileRequest request);

        UpdateRecurringProfileResponse UpdateRecurringProfile(UpdateRecurringProfileRequest request);

        GetRecurringProfileResponse GetRecurringProfile(GetRecurringProfileRequest request);

        GetRecurringProfileByNameResponse GetRecurringProfileByName(GetRecurringProfileByNameRequest request);

        /// <summary>
        /// The method is named GetRecurringProfiles while its messages are the
        /// GetAllRecurringProfiles types, and both names must be used as written.
        /// </summary>
        GetAllRecurringProfilesResponse GetRecurringProfiles(GetAllRecurringProfilesRequest request);

        DeleteRecurringProfileResponse DeleteRecurringProfile(DeleteRecurringProfileRequest request);

        GetAllDurationModifiersResponse GetAllDurationModifiers(GetAllDurationModifiersRequest request);

        /// <summary>
        /// Product links are added to profiles in one call, and RemoveProductFromAllProfiles
        /// removes them from every profile at once.
        /// </summary>
        AddProductToRecurringProfilesResponse AddProductToRecurringProfiles(AddProductToRecurringProfilesRequest request);

        GetRecurringProfilesByProductIdResponse GetRecurringProfilesByProductId(GetRecurringProfilesByProductIdRequest request);

        RemoveProductFromAllProfilesResponse RemoveProductFromAllProfiles(RemoveProductFromAllProfilesRequest request);

        GetAllRecurringProfilesByProductAssociationResponse GetAllRecurringProfilesByProductAssociation(GetAllRecurringProfilesByProductAssociationRequest request);

        /// <summary>
        /// Reads only active profiles for a product, while GetRecurringProfilesByProductId above
        /// has its own message pair.
        /// </summary>
        GetActiveRecurringProfilesByProductIdResponse GetActiveRecurringProfilesByProductId(GetActiveRecurringProfilesByProductIdRequest request);
    }
}
