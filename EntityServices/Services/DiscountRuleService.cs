/*
 * Stores the discount rules of shops. Each method validates its request and opens its own
 * AcsContext. Create and update share Fill, which copies the rule's values but not its shop.
 * FindRule turns an unknown id into a validation fault that names the request.
 */
namespace Telravex.Acs.Services
{
    using System.Collections.Generic;
    using System.Linq;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Faults;
    using Telravex.Acs.Services.Messages.DiscountRules;

    /// <summary>The rules of a shop that say when a discount applies: a minimum quantity or order total, a date range.</summary>
    public class DiscountRuleService : IDiscountRuleService
    {
        public CreateDiscountRuleResponse CreateDiscountRule(CreateDiscountRuleRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<CreateDiscountRuleRequest>(request, "CreateDiscountRuleRequest");
            using (AcsContext db = new AcsContext())
            {
                DiscountService.CheckShop(db, request.ShopId, "CreateDiscountRuleRequest");
                // ShopId is set in the initializer because Fill never touches it.
                DiscountRule rule = Fill(new DiscountRule { ShopId = request.ShopId }, request);
                db.DiscountRules.Add(rule);
                db.SaveChanges();
                return new CreateDiscountRuleResponse { DiscountRule = rule };
            }
        }

        /// <summary>Sets the values of the rule of the id; its shop stays.</summary>
        public UpdateDiscountRuleResponse UpdateDiscountRule(UpdateDiscountRuleRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<UpdateDiscountRuleRequest>(request, "UpdateDiscountRuleRequest");
            using (AcsContext db = new AcsContext())
            {
                // The update request is passed to Fill, whose parameter is
                // CreateDiscountRuleRequest, so an update sets the same six fields as a create.
                // ShopId keeps its stored value.
                DiscountRule rule = Fill(FindRule(db, request.Id, "UpdateDiscountRuleRequest"), request);
                db.SaveChanges();
                return new UpdateDiscountRuleResponse { DiscountRule = rule };
            }
        }

        public DeleteDiscountRuleResponse DeleteDiscountRule(DeleteDiscountRuleRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<DeleteDiscountRuleRequest>(request, "DeleteDiscountRuleRequest");
            using (AcsContext db = new AcsContext())
            {
                // FindRule throws for an unknown id, so Remove is only reached with a loaded rule.
                db.DiscountRules.Remove(FindRule(db, request.Id, "DeleteDiscountRuleRequest"));
                db.SaveChanges();
                return new DeleteDiscountRuleResponse();
            }
        }

        public GetDiscountRuleResponse GetDiscountRule(GetDiscountRuleRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetDiscountRuleRequest>(request, "GetDiscountRuleRequest");
            using (AcsContext db = new AcsContext())
            {
                return new GetDiscountRuleResponse { DiscountRule = FindRule(db, request.Id, "GetDiscountRuleRequest") };
            }
        }

        public GetDiscountRulesByShopResponse GetDiscountRulesByShop(GetDiscountRulesByShopRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetDiscountRulesByShopRequest>(request, "GetDiscountRulesByShopRequest");
            using (AcsContext db = new AcsContext())
            {
                // The shop is not checked here, so an unknown shop simply yields an empty list.
                // Rules are ordered by Name.
                List<DiscountRule> rules = db.DiscountRules.Where(r => r.ShopId == request.ShopId).OrderBy(r => r.Name).ToList();
                return new GetDiscountRulesByShopResponse { DiscountRules = rules };
            }
        }

        private static DiscountRule FindRule(AcsContext db, long id, string requestName)
        {
            // Find checks the rules this context already tracks before querying. The result stays
            // tracked for the caller's SaveChanges.
            DiscountRule rule = db.DiscountRules.Find(id);
            if (rule == null)
            {
                throw FaultsAssembler.MakeValidationFaultException(requestName, "Discount rule not found.");
            }

            return rule;
        }

        private static DiscountRule Fill(DiscountRule rule, CreateDiscountRuleRequest request)
        {
            // Values are copied as given. Returning the same rule lets Create and Update use the
            // call inline.
            rule.Name = request.Name;
            rule.MinimumQuantity = request.MinimumQuantity;
            rule.MinimumOrderTotal = request.MinimumOrderTotal;
            rule.Percent = request.Percent;
            rule.StartDate = request.StartDate;
            rule.EndDate = request.EndDate;
            return rule;
        }
    }
}
