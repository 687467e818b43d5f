/*
 * Keeps each shop's carriers. Every public method validates its request first and then works in
 * its own AcsContext, so calls share no state. Create and update both go through Save, which keeps
 * carrier names unique within a shop and then saves. Lookups by id go through FindCarrier, which
 * turns a missing row into a carrier fault. A carrier cannot be deleted while any shipping method
 * still refers to it.
 */
namespace Telravex.Acs.Services
{
    using System.Collections.Generic;
    using System.Linq;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Faults;
    using Telravex.Acs.Services.Messages.Carriers;

    /// <summary>The carriers of each shop, unique by name, that its shipping methods ship by.</summary>
    public class CarrierService : ICarrierService
    {
        /// <summary>
        /// The shop is checked before the carrier is built. ShopId comes from the request only
        /// here; UpdateCarrier and Save never change it.
        /// </summary>
        public CreateCarrierResponse CreateCarrier(CreateCarrierRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<CreateCarrierRequest>(request, "CreateCarrierRequest");
            using (AcsContext db = new AcsContext())
            {
                DiscountService.CheckShop(db, request.ShopId, "CreateCarrierRequest");
                Carrier carrier = new Carrier { ShopId = request.ShopId };
                return new CreateCarrierResponse { Carrier = Save(db, carrier, request.Name, request.TrackingUrl, request.Active) };
            }
        }

        public UpdateCarrierResponse UpdateCarrier(UpdateCarrierRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<UpdateCarrierRequest>(request, "UpdateCarrierRequest");
            using (AcsContext db = new AcsContext())
            {
                // FindCarrier runs before Save, so an unknown id ends in CarrierNotFound before
                // the name check is made.
                return new UpdateCarrierResponse { Carrier = Save(db, FindCarrier(db, request.Id), request.Name, request.TrackingUrl, request.Active) };
            }
        }

        /// <summary>Deletes a carrier that no shipping method ships by.</summary>
        public DeleteCarrierResponse DeleteCarrier(DeleteCarrierRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<DeleteCarrierRequest>(request, "DeleteCarrierRequest");
            using (AcsContext db = new AcsContext())
            {
                Carrier carrier = FindCarrier(db, request.Id);
                // If any shipping method's CarrierId still names this carrier, the call ends with
                // CarrierInUse and nothing is removed.
                if (db.ShippingMethods.Any(m => m.CarrierId == carrier.Id))
                {
                    throw FaultsAssembler.MakeCarrierFaultException(CarrierFault.FaultDetail.CarrierInUse);
                }

                db.Carriers.Remove(carrier);
                db.SaveChanges();
                return new DeleteCarrierResponse();
            }
        }

        public GetCarrierResponse GetCarrier(GetCarrierRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetCarrierRequest>(request, "GetCarrierRequest");
            using (AcsContext db = new AcsContext())
            {
                return new GetCarrierResponse { Carrier = FindCarrier(db, request.Id) };
            }
        }

        /// <summary>All the carriers of the shop, by name.</summary>
        public GetCarriersResponse GetCarriersByShop(GetCarriersRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetCarriersRequest>(request, "GetCarriersRequest");
            return GetCarriersByShop(request.ShopId, false);
        }

        /// <summary>The active carriers of the shop, by name.</summary>
        public GetCarriersResponse ReadActiveByShop(GetCarriersRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetCarriersRequest>(request, "GetCarriersRequest");
            return GetCarriersByShop(request.ShopId, true);
        }

        /// <summary>The carriers of the shop, by name: the active ones only where active is set, else all.</summary>
        private GetCarriersResponse GetCarriersByShop(long shopId, bool active)
        {
            using (AcsContext db = new AcsContext())
            {
                // The test (c.Active || !active) lets every carrier of the shop through when
                // active is false, and only active ones when it is true. An unknown shop id gives
                // an empty list, not a fault.
                List<Carrier> carriers = db.Carriers.Where(c => c.ShopId == shopId && (c.Active || !active)).OrderBy(c => c.Name).ToList();
                return new GetCarriersResponse { Carriers = carriers };
            }
        }

        /// <summary>
        /// Shared by create and update. A new carrier has Id 0 and is added to the context. A
        /// loaded carrier is already tracked, so setting its fields is enough before the one
        /// SaveChanges.
        /// </summary>
        private static Carrier Save(AcsContext db, Carrier carrier, string name, string trackingUrl, bool active)
        {
            // The name must be free within the carrier's own shop, not counting the carrier
            // itself. Renaming carrier 7 to its current name passes, because c.Id != 7 leaves it
            // out. Giving it the name of carrier 9 in the same shop ends in DuplicateCarrierName
            // before any field is changed.
            if (db.Carriers.Any(c => c.ShopId == carrier.ShopId && c.Name == name && c.Id != carrier.Id))
            {
                throw FaultsAssembler.MakeCarrierFaultException(CarrierFault.FaultDetail.DuplicateCarrierName);
            }

            carrier.Name = name;
            carrier.TrackingUrl = trackingUrl;
            carrier.Active = active;
            if (carrier.Id == 0)
            {
                db.Carriers.Add(carrier);
            }

            db.SaveChanges();
            return carrier;
        }

        private static Carrier FindCarrier(AcsContext db, long id)
        {
            // A null from Find becomes CarrierNotFound, so callers can use the result without
            // checking it.
            Carrier carrier = db.Carriers.Find(id);
            if (carrier == null)
            {
                throw FaultsAssembler.MakeCarrierFaultException(CarrierFault.FaultDetail.CarrierNotFound);
            }

            return carrier;
        }
    }
}
