/*
 * Manages affiliate records within a shop. Each public method validates its request, opens its own
 * AcsContext, and finds, creates, edits or deletes rows. Creating and updating both go through
 * CheckCodeIsFree, which keeps Code unique among one shop's affiliates. An update skips the
 * affiliate being edited, so that keeping its own code is not a clash. A lookup that finds nothing
 * raises an affiliates fault exception with AffiliateNotFound. A code already taken raises one
 * with DuplicateAffiliateCode.
 */
namespace Telravex.Acs.Services
{
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.EntityFrameworkCore;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Faults;
    using Telravex.Acs.Services.Messages.Affiliates;

    /// <summary>The affiliates of each shop: partner sites that send customers, each known by a code unique in its shop.</summary>
    public class AffiliateService : IAffiliateService
    {
        public CreateAffiliateResponse CreateAffiliate(CreateAffiliateRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<CreateAffiliateRequest>(request, "CreateAffiliateRequest");
            using (AcsContext db = new AcsContext())
            {
                // The shop check from DiscountService runs before the code check, with this
                // request's name passed along.
                DiscountService.CheckShop(db, request.ShopId, "CreateAffiliateRequest");
                // Passes 0 as the id to skip, since the new affiliate has no id yet.
                CheckCodeIsFree(db, request.ShopId, request.Code, 0);
                Affiliate affiliate = new Affiliate
                {
                    ShopId = request.ShopId,
                    Name = request.Name,
                    Code = request.Code,
                    Email = request.Email,
                    Active = request.Active
                };
                db.Affiliates.Add(affiliate);
                db.SaveChanges();
                return new CreateAffiliateResponse { Affiliate = affiliate };
            }
        }

        public UpdateAffiliateResponse UpdateAffiliate(UpdateAffiliateRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<UpdateAffiliateRequest>(request, "UpdateAffiliateRequest");
            using (AcsContext db = new AcsContext())
            {
                Affiliate affiliate = FindAffiliate(db, request.Id);
                // Uses the stored ShopId, so an update cannot move an affiliate to another shop.
                // Passes the affiliate's own id, so sending back its current code is not a clash.
                CheckCodeIsFree(db, affiliate.ShopId, request.Code, affiliate.Id);
                affiliate.Name = request.Name;
                affiliate.Code = request.Code;
                affiliate.Email = request.Email;
                affiliate.Active = request.Active;
                db.SaveChanges();
                return new UpdateAffiliateResponse { Affiliate = affiliate };
            }
        }

        /// <summary>Deletes the affiliate with its prices.</summary>
        public DeleteAffiliateResponse DeleteAffiliate(DeleteAffiliateRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<DeleteAffiliateRequest>(request, "DeleteAffiliateRequest");
            using (AcsContext db = new AcsContext())
            {
                Affiliate affiliate = FindAffiliate(db, request.Id);
                // Removes the affiliate's price rows and then the affiliate itself. Both removals
                // are only marked here and are written by the single SaveChanges below.
                db.AffiliatePrices.RemoveRange(db.AffiliatePrices.Where(p => p.AffiliateId == affiliate.Id));
                db.Affiliates.Remove(affiliate);
                db.SaveChanges();
                // Deleted is always true when the method returns. A missing affiliate faults in
                // FindAffiliate instead.
                return new DeleteAffiliateResponse { Deleted = true };
            }
        }

        public ReadAffiliateResponse ReadAffiliate(ReadAffiliateRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<ReadAffiliateRequest>(request, "ReadAffiliateRequest");
            using (AcsContext db = new AcsContext())
            {
                return new ReadAffiliateResponse { Affiliate = FindAffiliate(db, request.Id) };
            }
        }

        public ReadAffiliateResponse ReadAffiliateByCode(ReadAffiliateByCodeRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<ReadAffiliateByCodeRequest>(request, "ReadAffiliateByCodeRequest");
            using (AcsContext db = new AcsContext())
            {
                // The code is matched within the given shop only, so the same code in another shop
                // names a different affiliate.
                Affiliate affiliate = db.Affiliates.FirstOrDefault(a => a.ShopId == request.ShopId && a.Code == request.Code);
                if (affiliate == null)
                {
                    throw FaultsAssembler.MakeAffiliatesFaultException(AffiliateFault.Detail.AffiliateNotFound);
                }

                return new ReadAffiliateResponse { Affiliate = affiliate };
            }
        }

        public ReadAffiliateBySearchTermResponse ReadAffiliatesBySearchTerm(ReadAffiliateBySearchTermRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<ReadAffiliateBySearchTermRequest>(request, "ReadAffiliateBySearchTermRequest");
            using (AcsContext db = new AcsContext())
            {
                // Wraps the term in % for a contains match. For a term "ab", the pattern is
                // "%ab%", which matches "Crab" or "abc". A % or _ inside the term also acts as a
                // LIKE wildcard. Whether case matters depends on the database collation.
                string pattern = "%" + request.SearchTerm + "%";
                // A row matches when any one of name, code or email contains the term, limited to
                // the one shop. Results are sorted by name.
                List<Affiliate> affiliates = db.Affiliates
                    .Where(a => a.ShopId == request.ShopId
                        && (EF.Functions.Like(a.Name, pattern) || EF.Functions.Like(a.Code, pattern) || EF.Functions.Like(a.Email, pattern)))
                    .OrderBy(a => a.Name)
                    .ToList();
                return new ReadAffiliateBySearchTermResponse { Affiliates = affiliates };
            }
        }

        /// <summary>
        /// Looks up by primary key and turns a missing row into the AffiliateNotFound fault.
        /// Update, delete and read by id all go through here.
        /// </summary>
        private static Affiliate FindAffiliate(AcsContext db, long id)
        {
            Affiliate affiliate = db.Affiliates.Find(id);
            if (affiliate == null)
            {
                throw FaultsAssembler.MakeAffiliatesFaultException(AffiliateFault.Detail.AffiliateNotFound);
            }

            return affiliate;
        }

        private static void CheckCodeIsFree(AcsContext db, long shopId, string code, long exceptId)
        {
            // Equality is decided by the database, so its collation settles whether codes that
            // differ only in case count as the same code.
            if (db.Affiliates.Any(a => a.ShopId == shopId && a.Code == code && a.Id != exceptId))
            {
                throw FaultsAssembler.MakeAffiliatesFaultException(AffiliateFault.Detail.DuplicateAffiliateCode);
            }
        }
    }
}
