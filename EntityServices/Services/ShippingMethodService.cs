/*
 * Manages shipping methods, which belong to a carrier and take their shop from it, and calls
 * EShipService for live rates and shipment labels. Create and Update both run Fill, which resolves
 * the carrier, copies the fields and saves. The list reads filter by shop or by carrier; the
 * active-and-priced variants share ActiveWithPrice, which requires a stored price in the requested
 * currency. GetShippingLabelFromeShip fetches a label from EShipService without storing it.
 * SaveShippingLabelsByShipment stores the labels a caller passes back, and
 * GetShippingLabelsByShipment reads them.
 */
namespace Telravex.Acs.Services
{
    using System.Collections.Generic;
    using System.Linq;
    using EShip;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Faults;
    using Telravex.Acs.Services.Messages.ShippingMethods;

    /// <summary>The ways each carrier ships a shop's orders, their eShip rates and the labels of shipments.</summary>
    public class ShippingMethodService : IShippingMethodService
    {
        /// <summary>Creates a method of the carrier, in the carrier's shop.</summary>
        public CreateShippingMethodResponse Create(CreateShippingMethodRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<CreateShippingMethodRequest>(request, "CreateShippingMethodRequest");
            using (AcsContext db = new AcsContext())
            {
                ShippingMethod method = new ShippingMethod();
                // The new method is added to the context before Fill runs, because Fill's
                // SaveChanges is what inserts it; adding it afterwards would leave it unsaved.
                db.ShippingMethods.Add(method);
                Fill(db, method, request.CarrierId, request.Name, request.DeliveryDays, request.Active);
                return new CreateShippingMethodResponse { ShippingMethod = method };
            }
        }

        public UpdateShippingMethodResponse Update(UpdateShippingMethodRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<UpdateShippingMethodRequest>(request, "UpdateShippingMethodRequest");
            using (AcsContext db = new AcsContext())
            {
                ShippingMethod method = FindMethod(db, request.Id);
                // No SaveChanges follows because Fill saves. The carrier may differ from the
                // current one, and changing it also moves the method to that carrier's shop.
                Fill(db, method, request.CarrierId, request.Name, request.DeliveryDays, request.Active);
                return new UpdateShippingMethodResponse { ShippingMethod = method };
            }
        }

        /// <summary>Deletes the method with its prices.</summary>
        public DeleteShippingMethodResponse Delete(DeleteShippingMethodRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<DeleteShippingMethodRequest>(request, "DeleteShippingMethodRequest");
            using (AcsContext db = new AcsContext())
            {
                db.ShippingMethods.Remove(FindMethod(db, request.Id));
                db.SaveChanges();
                return new DeleteShippingMethodResponse();
            }
        }

        public GetShippingMethodResponse Read(GetShippingMethodRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetShippingMethodRequest>(request, "GetShippingMethodRequest");
            using (AcsContext db = new AcsContext())
            {
                return new GetShippingMethodResponse { ShippingMethod = FindMethod(db, request.Id) };
            }
        }

        public GetShippingMethodsResponse ReadByShop(GetShippingMethodsByShopRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetShippingMethodsByShopRequest>(request, "GetShippingMethodsByShopRequest");
            using (AcsContext db = new AcsContext())
            {
                // The shop is not checked, so an unknown shop gives an empty list rather than a
                // fault.
                return new GetShippingMethodsResponse { ShippingMethods = db.ShippingMethods.Where(m => m.ShopId == request.ShopId).OrderBy(m => m.Name).ToList() };
            }
        }

        /// <summary>The active methods of the shop that have a price in the currency.</summary>
        public GetShippingMethodsResponse ReadActiveByShopAndCurrency(GetActiveShippingMethodsByShopAndCurrencyRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetActiveShippingMethodsByShopAndCurrencyRequest>(request, "GetActiveShippingMethodsByShopAndCurrencyRequest");
            using (AcsContext db = new AcsContext())
            {
                // The shop filter is passed as an unexecuted query, so ActiveWithPrice appends its
                // conditions and the whole selection runs as one database query.
                return new GetShippingMethodsResponse { ShippingMethods = ActiveWithPrice(db, db.ShippingMethods.Where(m => m.ShopId == request.ShopId), request.CurrencyCode) };
            }
        }

        public GetShippingMethodsResponse ReadByCarrier(GetShippingMethodsByCarrierRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetShippingMethodsByCarrierRequest>(request, "GetShippingMethodsByCarrierRequest");
            using (AcsContext db = new AcsContext())
            {
                return new GetShippingMethodsResponse { ShippingMethods = db.ShippingMethods.Where(m => m.CarrierId == request.CarrierId).OrderBy(m => m.Name).ToList() };
            }
        }

        /// <summary>The active methods of the carrier that have a price in the currency.</summary>
        public GetShippingMethodsResponse ReadActiveByCarrierAndCurrency(GetActiveShippingMethodsByCarrierAndCurrencyRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetActiveShippingMethodsByCarrierAndCurrencyRequest>(request, "GetActiveShippingMethodsByCarrierAndCurrencyRequest");
            using (AcsContext db = new AcsContext())
            {
                return new GetShippingMethodsResponse { ShippingMethods = ActiveWithPrice(db, db.ShippingMethods.Where(m => m.CarrierId == request.CarrierId), request.CurrencyCode) };
            }
        }

        /// <summary>The active methods of the shop, each with the rate eShip quotes for the parcel, as a price in the currency.</summary>
        public GetActiveShippingMethodsByShopWitheShipResponse ReadActiveShippingMethodsByShopWitheShip(GetActiveShippingMethodsByShopWitheShipRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetActiveShippingMethodsByShopWitheShipRequest>(request, "GetActiveShippingMethodsByShopWitheShipRequest");
            using (AcsContext db = new AcsContext())
            {
                // Only the method's Active flag decides inclusion here. No stored price is needed,
                // because each price comes from EShipService.
                List<ShippingMethod> methods = db.ShippingMethods.Where(m => m.ShopId == request.ShopId && m.Active).OrderBy(m => m.Name).ToList();
                // One price is built per method, in memory, and is never saved.
                // ShippingMethodPrices lines up with ShippingMethods by position, and each price
                // carries the request's currency code. EShipService.GetRate is called once per
                // method with the parcel weight and that method's DeliveryDays, so five active
                // methods mean five calls.
                List<ShippingMethodPrice> rates = methods.Select(m => new ShippingMethodPrice
                {
                    ShippingMethodId = m.Id,
                    CurrencyCode = request.CurrencyCode,
                    Price = EShipService.GetRate(request.Weight, m.DeliveryDays)
                }).ToList();
                return new GetActiveShippingMethodsByShopWitheShipResponse { ShippingMethods = methods, ShippingMethodPrices = rates };
            }
        }

        /// <summary>The label eShip makes for the shipment, not yet stored.</summary>
        public GeteShipLabelsByShipmentFromeShipResponse GetShippingLabelFromeShip(GeteShipLabelsByShipmentFromeShipRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GeteShipLabelsByShipmentFromeShipRequest>(request, "GeteShipLabelsByShipmentFromeShipRequest");
            using (AcsContext db = new AcsContext())
            {
                // The shipment's stored ShippingMethodId picks the method. That method's
                // DeliveryDays goes to EShipService.CreateLabel with the shipment's addresses and
                // weight, and the shipment id, as a string, is the first argument.
                Shipment shipment = FindShipment(db, request.ShipmentId);
                ShippingMethod method = FindMethod(db, shipment.ShippingMethodId);
                EShipLabel label = EShipService.CreateLabel(shipment.Id.ToString(), shipment.ShipFrom, shipment.ShipTo, shipment.Weight, method.DeliveryDays);
                // The result is a list of one label, tied to the shipment but not added to the
                // context. A caller stores it by passing it to SaveShippingLabelsByShipment.
                List<ShipLabel> labels = new List<ShipLabel> { new ShipLabel { ShipmentId = shipment.Id, TrackingNumber = label.TrackingNumber, Label = label.Text } };
                return new GeteShipLabelsByShipmentFromeShipResponse { ShipLabels = labels };
            }
        }

        /// <summary>Stores the labels as labels of the shipment.</summary>
        public SaveShipLabelsByShipmentResponse SaveShippingLabelsByShipment(SaveShipLabelsByShipmentRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<SaveShipLabelsByShipmentRequest>(request, "SaveShipLabelsByShipmentRequest");
            using (AcsContext db = new AcsContext())
            {
                // The shipment must exist before any label is stored against it.
                FindShipment(db, request.ShipmentId);
                // Only TrackingNumber and Label are taken from each incoming label. ShipmentId
                // always comes from the request, so a label's own ShipmentId field cannot file it
                // under another shipment.
                List<ShipLabel> labels = request.ShipLabels.Select(l => new ShipLabel { ShipmentId = request.ShipmentId, TrackingNumber = l.TrackingNumber, Label = l.Label }).ToList();
                db.ShipLabels.AddRange(labels);
                db.SaveChanges();
                return new SaveShipLabelsByShipmentResponse { ShipLabels = labels };
            }
        }

        public GetShipLabelsByShipmentResponse GetShippingLabelsByShipment(GetShipLabelsByShipmentRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetShipLabelsByShipmentRequest>(request, "GetShipLabelsByShipmentRequest");
            using (AcsContext db = new AcsContext())
            {
                FindShipment(db, request.ShipmentId);
                // An existing shipment with no labels gives an empty list; labels come back in Id
                // order.
                return new GetShipLabelsByShipmentResponse { ShipLabels = db.ShipLabels.Where(l => l.ShipmentId == request.ShipmentId).OrderBy(l => l.Id).ToList() };
            }
        }

        /// <summary>Sets the method's fields and its carrier, whose shop it takes, and saves.</summary>
        private static void Fill(AcsContext db, ShippingMethod method, long carrierId, string name, int deliveryDays, bool active)
        {
            // The carrier is resolved before any field changes, so an unknown carrier faults with
            // the method untouched and nothing saved.
            Carrier carrier = db.Carriers.Find(carrierId);
            if (carrier == null)
            {
                throw FaultsAssembler.MakeShippingMethodFaultException(ShippingMethodFault.FaultDetail.CarrierNotFound);
            }

            method.CarrierId = carrier.Id;
            // The shop comes from the carrier, not from the request, so a method's ShopId matches
            // its carrier's shop as of the save.
            method.ShopId = carrier.ShopId;
            method.Name = name;
            method.DeliveryDays = deliveryDays;
            method.Active = active;
            db.SaveChanges();
        }

        private static List<ShippingMethod> ActiveWithPrice(AcsContext db, IQueryable<ShippingMethod> methods, string currencyCode)
        {
            // A method qualifies only if it is Active and has a price row for that exact currency
            // code. The price test runs as a subquery, and results are ordered by name.
            return methods
                .Where(m => m.Active && db.ShippingMethodPrices.Any(p => p.ShippingMethodId == m.Id && p.CurrencyCode == currencyCode))
                .OrderBy(m => m.Name)
                .ToList();
        }

        private static ShippingMethod FindMethod(AcsContext db, long id)
        {
            ShippingMethod method = db.ShippingMethods.Find(id);
            if (method == null)
            {
                throw FaultsAssembler.MakeShippingMethodFaultException(ShippingMethodFault.FaultDetail.ShippingMethodNotFound);
            }

            return method;
        }

        private static Shipment FindShipment(AcsContext db, long id)
        {
            Shipment shipment = db.Shipments.Find(id);
            if (shipment == null)
            {
                throw FaultsAssembler.MakeShippingMethodFaultException(ShippingMethodFault.FaultDetail.ShipmentNotFound);
            }

            return shipment;
        }
    }
}
