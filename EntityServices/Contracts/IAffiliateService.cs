/*
 * Declares the affiliate operations as a contract: create, update, delete, three lookups and a
 * search term search, each passing one request message and getting a response object back.
 */
namespace Telravex.Acs.Services
{
    using Telravex.Acs.Services.Messages.Affiliates;

    /// <summary>The operations of the AffiliateService.</summary>
    public interface IAffiliateService
    {
        CreateAffiliateResponse CreateAffiliate(CreateAffiliateRequest request);

        UpdateAffiliateResponse UpdateAffiliate(UpdateAffiliateRequest request);

        DeleteAffiliateResponse DeleteAffiliate(DeleteAffiliateRequest request);

        ReadAffiliateResponse ReadAffiliate(ReadAffiliateRequest request);

        /// <summary>
        /// Returns the same ReadAffiliateResponse as ReadAffiliate, so a lookup by code and a
        /// lookup by id reach callers in one shape, and a change to that type touches both.
        /// </summary>
        ReadAffiliateResponse ReadAffiliateByCode(ReadAffiliateByCodeRequest request);

        ReadAffiliateBySearchTermResponse ReadAffiliatesBySearchTerm(ReadAffiliateBySearchTermRequest request);
    }
}
