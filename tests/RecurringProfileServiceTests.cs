/*
 * Tests the recurring-profile service in one shop: creating, renaming, listing and deleting
 * profiles, the fixed list of duration modifiers, linking products to profiles, and the faults for
 * bad input. The constructor gives each test a fresh shop. The Create helper fixes the duration
 * fields, so tests vary only the name and the active flag.
 */
namespace Telravex.Acs.Services.Tests
{
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Messages;
    using Telravex.Acs.Services.Messages.RecurringProfiles;
    using Xunit;

    public class RecurringProfileServiceTests : TestDatabase
    {
        private readonly RecurringProfileService_Accessor profiles = RecurringProfileService_Accessor.AttachShadow(new RecurringProfileService());
        private readonly long shopId;

        public RecurringProfileServiceTests()
        {
            shopId = Insert(new Shop { Name = "Shop" }).Id;
        }

        [Fact]
        public void ProfilesAreCreatedUpdatedReadAndDeleted()
        {
            long id = Create("Weekly", true).Id;
            // The update rewrites every field, so the read by the new name shows Duration 2 and
            // Occurrences 6 under the same Id.
            profiles.UpdateRecurringProfile(new UpdateRecurringProfileRequest { Id = id, Name = "Fortnightly", Duration = 2, DurationModifierId = 2, Occurrences = 6, Active = true });
            RecurringProfile read = profiles.GetRecurringProfileByName(new GetRecurringProfileByNameRequest { ShopId = shopId, Name = "Fortnightly" }).RecurringProfile;
            Assert.Equal(new[] { id, 2, 6 }, new long[] { read.Id, read.Duration, read.Occurrences });
            Create("Annual", false);
            // The list includes the inactive Annual and comes back in name order, even though
            // Annual was created second.
            Assert.Equal(new[] { "Annual", "Fortnightly" }, profiles.GetRecurringProfiles(new GetAllRecurringProfilesRequest { ShopId = shopId }).RecurringProfiles.Select(p => p.Name));

            // Deleted reports success, and a later read by the same Id gives
            // RecurringProfileNotFound.
            Assert.True(profiles.DeleteRecurringProfile(new DeleteRecurringProfileRequest { Id = id }).Deleted);
            FaultException<RecurringProfilesFault> gone = Assert.Throws<FaultException<RecurringProfilesFault>>(() => profiles.GetRecurringProfile(new GetRecurringProfileRequest { Id = id }));
            Assert.Equal(RecurringProfilesFault.FaultDetail.RecurringProfileNotFound, gone.Detail.Error);
        }

        [Fact]
        public void DurationModifiersAreDayWeekMonthYear()
        {
            // The expected order is Day, Week, Month, Year, which is not alphabetical.
            Assert.Equal(new[] { "Day", "Week", "Month", "Year" }, profiles.GetAllDurationModifiers(new GetAllDurationModifiersRequest()).DurationModifiers.Select(m => m.Name));
        }

        [Fact]
        public void ProductsAreLinkedToProfilesAndRemovedFromAll()
        {
            long product = Insert(new Product { ShopId = shopId }).Id;
            long weekly = Create("Weekly", true).Id;
            long monthly = Create("Monthly", false).Id;
            long yearly = Create("Yearly", true).Id;

            // The product is linked to weekly first, so the next call repeats that link.
            profiles.AddProductToRecurringProfiles(new AddProductToRecurringProfilesRequest { ProductId = product, RecurringProfileIds = new List<long> { weekly } });
            // Re-adding weekly together with monthly must not duplicate the link: the response
            // lists two profiles in name order, and the count below is 2.
            AddProductToRecurringProfilesResponse added = profiles.AddProductToRecurringProfiles(new AddProductToRecurringProfilesRequest { ProductId = product, RecurringProfileIds = new List<long> { weekly, monthly } });
            Assert.Equal(new[] { "Monthly", "Weekly" }, added.RecurringProfiles.Select(p => p.Name));
            Assert.Equal(2, profiles.GetRecurringProfilesByProductId(new GetRecurringProfilesByProductIdRequest { ProductId = product }).RecurringProfiles.Count);
            // Monthly is inactive and yearly is unlinked, so weekly is the only active profile for
            // the product.
            Assert.Equal(weekly, profiles.GetActiveRecurringProfilesByProductId(new GetActiveRecurringProfilesByProductIdRequest { ProductId = product }).RecurringProfiles.Single().Id);
            GetAllRecurringProfilesByProductAssociationResponse all = profiles.GetAllRecurringProfilesByProductAssociation(new GetAllRecurringProfilesByProductAssociationRequest { ProductId = product });
            // All three shop profiles come back in name order, while AssociatedRecurringProfileIds
            // marks only the two linked ones. The test sorts those ids because their order isn't
            // asserted; weekly's id is lower since it was created first.
            Assert.Equal(new[] { monthly, weekly, yearly }, all.RecurringProfiles.Select(p => p.Id));
            Assert.Equal(new[] { weekly, monthly }, all.AssociatedRecurringProfileIds.OrderBy(i => i));

            // Removal clears every link of the product, so the by-product list is then empty.
            Assert.True(profiles.RemoveProductFromAllProfiles(new RemoveProductFromAllProfilesRequest { ProductId = product }).Removed);
            Assert.Empty(profiles.GetRecurringProfilesByProductId(new GetRecurringProfilesByProductIdRequest { ProductId = product }).RecurringProfiles);
        }

        [Fact]
        public void RefusesAnEmptyNameADuplicateNameAnUnknownModifierAndAnUnknownProfile()
        {
            Create("Weekly", true);

            // An empty name gives a ValidationFault with one error naming the Name field; a second
            // "Weekly" in the same shop gives the duplicate-name detail.
            Assert.Contains("Name", Assert.Throws<FaultException<ValidationFault>>(() => Create("", true)).Detail.Errors.Single());
            Assert.Equal(RecurringProfilesFault.FaultDetail.DuplicateRecurringProfileName, Assert.Throws<FaultException<RecurringProfilesFault>>(() => Create("Weekly", true)).Detail.Error);
            // DurationModifierId 9 is not one of the four listed modifiers, so creation fails with
            // DurationModifierNotFound.
            FaultException<RecurringProfilesFault> modifier = Assert.Throws<FaultException<RecurringProfilesFault>>(
                () => profiles.CreateRecurringProfile(new CreateRecurringProfileRequest { ShopId = shopId, Name = "Odd", Duration = 1, DurationModifierId = 9, Occurrences = 1 }));
            Assert.Equal(RecurringProfilesFault.FaultDetail.DurationModifierNotFound, modifier.Detail.Error);
            long product = Insert(new Product { ShopId = shopId }).Id;
            // Linking the product to a profile id that doesn't exist fails with
            // RecurringProfileNotFound.
            FaultException<RecurringProfilesFault> unknown = Assert.Throws<FaultException<RecurringProfilesFault>>(
                () => profiles.AddProductToRecurringProfiles(new AddProductToRecurringProfilesRequest { ProductId = product, RecurringProfileIds = new List<long> { 99 } }));
            Assert.Equal(RecurringProfilesFault.FaultDetail.RecurringProfileNotFound, unknown.Detail.Error);
        }

        /// <summary>
        /// Every profile made here has Duration 1, DurationModifierId 2 and Occurrences 12.
        /// </summary>
        private RecurringProfile Create(string name, bool active)
        {
            return profiles.CreateRecurringProfile(new CreateRecurringProfileRequest { ShopId = shopId, Name = name, Duration = 1, DurationModifierId = 2, Occurrences = 12, Active = active }).RecurringProfile;
        }
    }
}
