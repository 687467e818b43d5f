/*
 * Manages the recurring profiles of shops and the links that tie products to them. Each public
 * method opens its own AcsContext and finds rows through FindProfile and FindProduct, which throw
 * faults when a row is missing. It saves at most once, at the end, so a fault raised partway
 * leaves nothing written. Create and Update share Fill, which checks the duration modifier and the
 * name's uniqueness within the profile's shop before copying the terms. Product links live in
 * RecurringProfileProducts; LinkedIds and ProductProfiles read them from the product side, and
 * deleting a profile clears its links first.
 */
namespace Telravex.Acs.Services
{
    using System.Collections.Generic;
    using System.Linq;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Faults;
    using Telravex.Acs.Services.Messages.RecurringProfiles;

    /// <summary>The recurring profiles of each shop, unique by name, and the products that can be bought on them.</summary>
    public class RecurringProfileService : IRecurringProfileService
    {
        public CreateRecurringProfileResponse CreateRecurringProfile(CreateRecurringProfileRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<CreateRecurringProfileRequest>(request, "CreateRecurringProfileRequest");
            using (AcsContext db = new AcsContext())
            {
                // The shop id goes to DiscountService.CheckShop before anything is added to the
                // context. ShopId is set before Fill because Fill's duplicate-name check looks
                // only within profile.ShopId.
                DiscountService.CheckShop(db, request.ShopId, "CreateRecurringProfileRequest");
                RecurringProfile profile = new RecurringProfile { ShopId = request.ShopId };
                Fill(db, profile, request);
                db.RecurringProfiles.Add(profile);
                db.SaveChanges();
                return new CreateRecurringProfileResponse { RecurringProfile = profile };
            }
        }

        public UpdateRecurringProfileResponse UpdateRecurringProfile(UpdateRecurringProfileRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<UpdateRecurringProfileRequest>(request, "UpdateRecurringProfileRequest");
            using (AcsContext db = new AcsContext())
            {
                // FindProfile returns the tracked entity, so the changes Fill makes to it are what
                // SaveChanges writes. ShopId is never reassigned, so an update can rename a
                // profile but cannot move it to another shop.
                RecurringProfile profile = FindProfile(db, request.Id);
                Fill(db, profile, request);
                db.SaveChanges();
                return new UpdateRecurringProfileResponse { RecurringProfile = profile };
            }
        }

        public GetRecurringProfileResponse GetRecurringProfile(GetRecurringProfileRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetRecurringProfileRequest>(request, "GetRecurringProfileRequest");
            using (AcsContext db = new AcsContext())
            {
                return new GetRecurringProfileResponse { RecurringProfile = FindProfile(db, request.Id) };
            }
        }

        public GetRecurringProfileByNameResponse GetRecurringProfileByName(GetRecurringProfileByNameRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetRecurringProfileByNameRequest>(request, "GetRecurringProfileByNameRequest");
            using (AcsContext db = new AcsContext())
            {
                // The name lookup is scoped to the shop, so two shops may each have a profile of
                // the same name and each request finds only its own.
                RecurringProfile profile = db.RecurringProfiles.FirstOrDefault(p => p.ShopId == request.ShopId && p.Name == request.Name);
                if (profile == null)
                {
                    throw FaultsAssembler.MakeRecurringProfilesFaultException(RecurringProfilesFault.FaultDetail.RecurringProfileNotFound);
                }

                return new GetRecurringProfileByNameResponse { RecurringProfile = profile };
            }
        }

        /// <summary>The profiles of the shop, by name.</summary>
        public GetAllRecurringProfilesResponse GetRecurringProfiles(GetAllRecurringProfilesRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetAllRecurringProfilesRequest>(request, "GetAllRecurringProfilesRequest");
            using (AcsContext db = new AcsContext())
            {
                return new GetAllRecurringProfilesResponse { RecurringProfiles = ShopProfiles(db, request.ShopId) };
            }
        }

        /// <summary>Deletes the profile with its product links.</summary>
        public DeleteRecurringProfileResponse DeleteRecurringProfile(DeleteRecurringProfileRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<DeleteRecurringProfileRequest>(request, "DeleteRecurringProfileRequest");
            using (AcsContext db = new AcsContext())
            {
                RecurringProfile profile = FindProfile(db, request.Id);
                // The links are queued for removal alongside the profile, and both go out in the
                // single SaveChanges, so the saved state never holds links to a deleted profile.
                db.RecurringProfileProducts.RemoveRange(db.RecurringProfileProducts.Where(l => l.RecurringProfileId == profile.Id));
                db.RecurringProfiles.Remove(profile);
                db.SaveChanges();
                return new DeleteRecurringProfileResponse { Deleted = true };
            }
        }

        public GetAllDurationModifiersResponse GetAllDurationModifiers(GetAllDurationModifiersRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetAllDurationModifiersRequest>(request, "GetAllDurationModifiersRequest");
            using (AcsContext db = new AcsContext())
            {
                // Duration modifiers are not filtered by shop; every row is returned in Id order.
                return new GetAllDurationModifiersResponse { DurationModifiers = db.DurationModifiers.OrderBy(m => m.Id).ToList() };
            }
        }

        /// <summary>Links the product to the profiles given; answers all the profiles it is linked to.</summary>
        public AddProductToRecurringProfilesResponse AddProductToRecurringProfiles(AddProductToRecurringProfilesRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<AddProductToRecurringProfilesRequest>(request, "AddProductToRecurringProfilesRequest");
            using (AcsContext db = new AcsContext())
            {
                // The product is looked up first, so an unknown ProductId gives a validation fault
                // before any link is considered.
                long productId = FindProduct(db, request.ProductId).Id;
                // Except drops ids that are already linked and collapses repeats. For example,
                // request ids {3, 5, 5} with an existing link {3} leave only {5}, so one link is
                // added and no link is ever doubled.
                foreach (long profileId in request.RecurringProfileIds.Except(LinkedIds(db, productId)))
                {
                    // Each new profile id must exist. An unknown id throws here before
                    // SaveChanges, so none of the request's links are stored.
                    FindProfile(db, profileId);
                    db.RecurringProfileProducts.Add(new RecurringProfileProduct { RecurringProfileId = profileId, ProductId = productId });
                }

                db.SaveChanges();
                // The response lists every profile linked to the product after the save, active or
                // not, and not only the ones this call added.
                return new AddProductToRecurringProfilesResponse { RecurringProfiles = ProductProfiles(db, productId, false) };
            }
        }

        public GetRecurringProfilesByProductIdResponse GetRecurringProfilesByProductId(GetRecurringProfilesByProductIdRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetRecurringProfilesByProductIdRequest>(request, "GetRecurringProfilesByProductIdRequest");
            using (AcsContext db = new AcsContext())
            {
                return new GetRecurringProfilesByProductIdResponse { RecurringProfiles = ProductProfiles(db, FindProduct(db, request.ProductId).Id, false) };
            }
        }

        public RemoveProductFromAllProfilesResponse RemoveProductFromAllProfiles(RemoveProductFromAllProfilesRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<RemoveProductFromAllProfilesRequest>(request, "RemoveProductFromAllProfilesRequest");
            using (AcsContext db = new AcsContext())
            {
                long productId = FindProduct(db, request.ProductId).Id;
                // The links are materialized so their count can report whether anything was
                // removed. A product with no links still returns normally, with Removed false.
                List<RecurringProfileProduct> links = db.RecurringProfileProducts.Where(l => l.ProductId == productId).ToList();
                db.RecurringProfileProducts.RemoveRange(links);
                db.SaveChanges();
                return new RemoveProductFromAllProfilesResponse { Removed = links.Count > 0 };
            }
        }

        /// <summary>The profiles of the product's shop, with the ids of those the product is linked to.</summary>
        public GetAllRecurringProfilesByProductAssociationResponse GetAllRecurringProfilesByProductAssociation(GetAllRecurringProfilesByProductAssociationRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetAllRecurringProfilesByProductAssociationRequest>(request, "GetAllRecurringProfilesByProductAssociationRequest");
            using (AcsContext db = new AcsContext())
            {
                // The product supplies both the shop whose profiles are listed and the id whose
                // links are read, so the two lists describe the same shop.
                Product product = FindProduct(db, request.ProductId);
                return new GetAllRecurringProfilesByProductAssociationResponse
                {
                    RecurringProfiles = ShopProfiles(db, product.ShopId),
                    AssociatedRecurringProfileIds = LinkedIds(db, product.Id)
                };
            }
        }

        public GetActiveRecurringProfilesByProductIdResponse GetActiveRecurringProfilesByProductId(GetActiveRecurringProfilesByProductIdRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetActiveRecurringProfilesByProductIdRequest>(request, "GetActiveRecurringProfilesByProductIdRequest");
            using (AcsContext db = new AcsContext())
            {
                // Passing true keeps only the linked profiles whose Active flag is set.
                return new GetActiveRecurringProfilesByProductIdResponse { RecurringProfiles = ProductProfiles(db, FindProduct(db, request.ProductId).Id, true) };
            }
        }

        /// <summary>Copies the terms to the profile (not saved), where the modifier exists and the name is free in the shop.</summary>
        private static void Fill(AcsContext db, RecurringProfile profile, RecurringProfileTerms terms)
        {
            // The modifier is checked before the name, so a request that fails both checks reports
            // DurationModifierNotFound.
            if (!db.DurationModifiers.Any(m => m.Id == terms.DurationModifierId))
            {
                throw FaultsAssembler.MakeRecurringProfilesFaultException(RecurringProfilesFault.FaultDetail.DurationModifierNotFound);
            }

            // The current profile is excluded by Id, so an update may keep its own name. The check
            // covers only profiles in profile.ShopId.
            if (db.RecurringProfiles.Any(p => p.ShopId == profile.ShopId && p.Name == terms.Name && p.Id != profile.Id))
            {
                throw FaultsAssembler.MakeRecurringProfilesFaultException(RecurringProfilesFault.FaultDetail.DuplicateRecurringProfileName);
            }

            profile.Name = terms.Name;
            profile.Duration = terms.Duration;
            profile.DurationModifierId = terms.DurationModifierId;
            profile.Occurrences = terms.Occurrences;
            profile.Active = terms.Active;
        }

        private static List<RecurringProfile> ShopProfiles(AcsContext db, long shopId)
        {
            return db.RecurringProfiles.Where(p => p.ShopId == shopId).OrderBy(p => p.Name).ToList();
        }

        private static List<RecurringProfile> ProductProfiles(AcsContext db, long productId, bool activeOnly)
        {
            // With activeOnly false the Active test is always true, so every linked profile comes
            // back; with true, only the active ones do. The link test runs as a subquery inside a
            // single database query, ordered by name.
            return db.RecurringProfiles
                .Where(p => db.RecurringProfileProducts.Any(l => l.RecurringProfileId == p.Id && l.ProductId == productId) && (p.Active || !activeOnly))
                .OrderBy(p => p.Name)
                .ToList();
        }

        private static List<long> LinkedIds(AcsContext db, long productId)
        {
            // The ids are materialized, so callers such as the Except in
            // AddProductToRecurringProfiles compare them in memory.
            return db.RecurringProfileProducts.Where(l => l.ProductId == productId).Select(l => l.RecurringProfileId).ToList();
        }

        internal static RecurringProfile FindProfile(AcsContext db, long id)
        {
            // Find checks the entities this context already tracks before querying. The profile it
            // returns is tracked, so any change a caller makes to it is written by that caller's
            // SaveChanges.
            RecurringProfile profile = db.RecurringProfiles.Find(id);
            if (profile == null)
            {
                throw FaultsAssembler.MakeRecurringProfilesFaultException(RecurringProfilesFault.FaultDetail.RecurringProfileNotFound);
            }

            return profile;
        }

        private static Product FindProduct(AcsContext db, long id)
        {
            Product product = db.Products.Find(id);
            if (product == null)
            {
                // A missing product is reported as a validation fault on the ProductId field, not
                // as a recurring-profile fault.
                throw FaultsAssembler.MakeValidationFaultException("ProductId", "Product not found.");
            }

            return product;
        }
    }
}
