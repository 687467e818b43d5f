/*
 * Manages a shop's quantity breaks, each a minimum quantity with a percentage off, through create,
 * update, read, list and delete. Each operation validates its request, opens its own AcsContext
 * and commits at most once. Every error, whether a missing shop, a missing tier or a minimum
 * quantity already taken, carries the calling request's name, which FindTier and
 * CheckQuantityIsFree take as a parameter for that purpose. CheckQuantityIsFree keeps one tier per
 * minimum quantity within a shop, and ProductPriceService reads these tiers to compute tiered
 * prices.
 */
namespace Telravex.Acs.Services
{
    using System.Collections.Generic;
    using System.Linq;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Faults;
    using Telravex.Acs.Services.Messages.PriceTier;

    /// <summary>
    /// The quantity breaks of a shop: from a minimum quantity on, a percentage off the price. The area has no
    /// fault type of its own, so its errors are validation faults.
    /// </summary>
    public class PriceTierService : IPriceTierService
    {
        public CreatePriceTierResponse CreatePriceTier(CreatePriceTierRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<CreatePriceTierRequest>(request, "CreatePriceTierRequest");
            using (AcsContext db = new AcsContext())
            {
                // The shop is checked with Any rather than loaded, and an unknown shop fails
                // before the quantity check runs.
                if (!db.Shops.Any(s => s.Id == request.ShopId))
                {
                    throw FaultsAssembler.MakeValidationFaultException("CreatePriceTierRequest", "Shop " + request.ShopId + " not found.");
                }

                // No tier of its own exists yet, so 0 is passed as the id to skip; any tier of the
                // shop already at this minimum quantity then fails the call.
                CheckQuantityIsFree(db, "CreatePriceTierRequest", request.ShopId, request.MinimumQuantity, 0);
                PriceTier tier = new PriceTier
                {
                    ShopId = request.ShopId,
                    MinimumQuantity = request.MinimumQuantity,
                    PercentOff = request.PercentOff
                };
                db.PriceTiers.Add(tier);
                db.SaveChanges();
                return new CreatePriceTierResponse { PriceTier = tier };
            }
        }

        public UpdatePriceTierResponse UpdatePriceTier(UpdatePriceTierRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<UpdatePriceTierRequest>(request, "UpdatePriceTierRequest");
            using (AcsContext db = new AcsContext())
            {
                PriceTier tier = FindTier(db, "UpdatePriceTierRequest", request.Id);
                // Uses the stored ShopId, since an update cannot move a tier to another shop, and
                // passes the tier's own id so that keeping the same minimum is not a clash. For
                // example, a shop has tiers at 10 and 50: updating the 10 tier to 10 passes, but
                // updating it to 50 fails.
                CheckQuantityIsFree(db, "UpdatePriceTierRequest", tier.ShopId, request.MinimumQuantity, tier.Id);
                tier.MinimumQuantity = request.MinimumQuantity;
                tier.PercentOff = request.PercentOff;
                db.SaveChanges();
                return new UpdatePriceTierResponse { PriceTier = tier };
            }
        }

        public GetPriceTierResponse GetPriceTier(GetPriceTierRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetPriceTierRequest>(request, "GetPriceTierRequest");
            using (AcsContext db = new AcsContext())
            {
                return new GetPriceTierResponse { PriceTier = FindTier(db, "GetPriceTierRequest", request.Id) };
            }
        }

        /// <summary>The price tiers of a shop by rising minimum quantity.</summary>
        public GetAllPriceTiersResponse GetAllPriceTiers(GetAllPriceTiersRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetAllPriceTiersRequest>(request, "GetAllPriceTiersRequest");
            using (AcsContext db = new AcsContext())
            {
                // There is no shop check, so an unknown shop or one without tiers gives an empty
                // list.
                List<PriceTier> tiers = db.PriceTiers.Where(t => t.ShopId == request.ShopId).OrderBy(t => t.MinimumQuantity).ToList();
                return new GetAllPriceTiersResponse { PriceTiers = tiers };
            }
        }

        public DeletePriceTierResponse DeletePriceTier(DeletePriceTierRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<DeletePriceTierRequest>(request, "DeletePriceTierRequest");
            using (AcsContext db = new AcsContext())
            {
                // An unknown id fails in FindTier before Remove, so nothing is deleted.
                db.PriceTiers.Remove(FindTier(db, "DeletePriceTierRequest", request.Id));
                db.SaveChanges();
                return new DeletePriceTierResponse();
            }
        }

        private static PriceTier FindTier(AcsContext db, string requestName, long id)
        {
            PriceTier tier = db.PriceTiers.Find(id);
            if (tier == null)
            {
                // The fault names the failing operation through requestName and puts the missing
                // id in its message.
                throw FaultsAssembler.MakeValidationFaultException(requestName, "Price tier " + id + " not found.");
            }

            return tier;
        }

        /// <summary>A shop has one price tier per minimum quantity.</summary>
        private static void CheckQuantityIsFree(AcsContext db, string requestName, long shopId, int minimumQuantity, long tierId)
        {
            // Excluding tierId lets an update keep its own minimum quantity; PercentOff is not
            // compared, so two tiers of a shop may share a percentage.
            if (db.PriceTiers.Any(t => t.ShopId == shopId && t.MinimumQuantity == minimumQuantity && t.Id != tierId))
            {
                throw FaultsAssembler.MakeValidationFaultException(requestName, "The shop has a price tier from quantity " + minimumQuantity + " already.");
            }
        }
    }
}
