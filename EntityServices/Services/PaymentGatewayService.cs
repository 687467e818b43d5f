/*
 * Keeps each shop's payment gateways, with create, update, delete and lookups by id or by shop and
 * name. Each public operation first passes its request to ValidateRequest with the request's name,
 * then works in its own AcsContext that is disposed at the end. Create and update share Save,
 * which writes all six fields and commits. The lookups share Found, so a missing gateway always
 * ends in the PaymentGatewayNotFound payments fault.
 */
namespace Telravex.Acs.Services
{
    using System.Linq;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Faults;
    using Telravex.Acs.Services.Messages.PaymentGateways;
    using Telravex.Acs.Services.Messages.Payments;

    /// <summary>The payment gateways of each shop: the card processor's address and the shop's login and key there.</summary>
    public class PaymentGatewayService : IPaymentGatewayService
    {
        public CreatePaymentGatewayResponse CreatePaymentGateway(CreatePaymentGatewayRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<CreatePaymentGatewayRequest>(request, "CreatePaymentGatewayRequest");
            using (AcsContext db = new AcsContext())
            {
                // The shop check runs before the gateway is added, so a failing check leaves
                // nothing pending in the context.
                DiscountService.CheckShop(db, request.ShopId, "CreatePaymentGatewayRequest");
                PaymentGateway gateway = new PaymentGateway { ShopId = request.ShopId };
                // Added before Save so that the single SaveChanges inside Save stores the new row
                // with its fields already set.
                db.PaymentGateways.Add(gateway);
                Save(db, gateway, request.Name, request.Url, request.MerchantLogin, request.MerchantKey, request.TestMode, request.Active);
                return new CreatePaymentGatewayResponse { PaymentGateway = gateway };
            }
        }

        public UpdatePaymentGatewayResponse UpdatePaymentGateway(UpdatePaymentGatewayRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<UpdatePaymentGatewayRequest>(request, "UpdatePaymentGatewayRequest");
            using (AcsContext db = new AcsContext())
            {
                PaymentGateway gateway = FindPaymentGateway(db, request.Id);
                // Save overwrites every field, the merchant key included, so an update request
                // must carry all of them, not just the changed ones.
                Save(db, gateway, request.Name, request.Url, request.MerchantLogin, request.MerchantKey, request.TestMode, request.Active);
                return new UpdatePaymentGatewayResponse { PaymentGateway = gateway };
            }
        }

        public DeletePaymentGatewayResponse DeletePaymentGateway(DeletePaymentGatewayRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<DeletePaymentGatewayRequest>(request, "DeletePaymentGatewayRequest");
            using (AcsContext db = new AcsContext())
            {
                // The lookup runs before Remove, so an unknown id raises PaymentGatewayNotFound
                // and nothing is deleted.
                db.PaymentGateways.Remove(FindPaymentGateway(db, request.Id));
                db.SaveChanges();
                return new DeletePaymentGatewayResponse();
            }
        }

        public GetPaymentGatewayResponse GetPaymentGateway(GetPaymentGatewayRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetPaymentGatewayRequest>(request, "GetPaymentGatewayRequest");
            using (AcsContext db = new AcsContext())
            {
                return new GetPaymentGatewayResponse { PaymentGateway = FindPaymentGateway(db, request.Id) };
            }
        }

        /// <summary>The shop's payment gateway of the name.</summary>
        public GetPaymentGatewayByNameResponse GetPaymentGatewayByName(GetPaymentGatewayByNameRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetPaymentGatewayByNameRequest>(request, "GetPaymentGatewayByNameRequest");
            using (AcsContext db = new AcsContext())
            {
                // Matches on both shop and name, so a gateway of the same name in another shop is
                // never returned.
                PaymentGateway gateway = db.PaymentGateways.FirstOrDefault(g => g.ShopId == request.ShopId && g.Name == request.Name);
                return new GetPaymentGatewayByNameResponse { PaymentGateway = Found(gateway) };
            }
        }

        /// <summary>The payment gateway of the id; PaymentGatewayNotFound where there is none.</summary>
        internal static PaymentGateway FindPaymentGateway(AcsContext db, long id)
        {
            // Payment processing calls this with PaymentGatewayId ?? 0, so a payment without a
            // gateway id also ends here, in the not-found fault unless some gateway has id 0.
            return Found(db.PaymentGateways.Find(id));
        }

        private static PaymentGateway Found(PaymentGateway gateway)
        {
            if (gateway == null)
            {
                throw FaultsAssembler.MakePaymentsFaultException(PaymentsFault.FaultDetail.PaymentGatewayNotFound);
            }

            return gateway;
        }

        private static void Save(AcsContext db, PaymentGateway gateway, string name, string url, string merchantLogin, string merchantKey, bool testMode, bool active)
        {
            gateway.Name = name;
            gateway.Url = url;
            gateway.MerchantLogin = merchantLogin;
            gateway.MerchantKey = merchantKey;
            gateway.TestMode = testMode;
            gateway.Active = active;
            // Commits every pending change in the context; on create this includes the insert that
            // the caller added.
            db.SaveChanges();
        }
    }
}
