/*
 * Checks shared service plumbing. The namespace constants nest each DTO area under the
 * entity-services namespace. The faults assembler builds typed FaultExceptions whose reason is
 * either the detail name split into words or a message passed in. Request validation either
 * returns quietly or throws a ValidationFault that names the request type and lists one error per
 * broken rule.
 */
namespace Telravex.Acs.Services.Tests
{
    using System.ServiceModel;
    using Telravex.Acs.EntityServices;
    using Telravex.Acs.Services.Faults;
    using Telravex.Acs.Services.Messages;
    using Telravex.Acs.Services.Messages.Affiliates;
    using Telravex.Acs.Services.Messages.Currencies;
    using Telravex.Acs.Services.Messages.Promotions;
    using Telravex.Acs.Services.Messages.Shops;
    using Telravex.Exceptions;
    using Xunit;

    public class FoundationTests
    {
        [Fact]
        public void NamespacesNestEachAreaUnderTheDtoNamespace()
        {
            // StartsWith takes the expected prefix first, so the DTO namespace must begin with the
            // entity-services one, and NotEqual makes that prefix strict.
            Assert.StartsWith(Namespaces_Accessor.EntityServices, Namespaces_Accessor.EntityServicesDto);
            Assert.NotEqual(Namespaces_Accessor.EntityServices, Namespaces_Accessor.EntityServicesDto);
            Assert.StartsWith(Namespaces_Accessor.EntityServicesDto, Namespaces_Accessor.EntityServicesDtoCarriers);
            // One of these names is a prefix of the other, so this check keeps the two areas
            // distinct.
            Assert.NotEqual(Namespaces_Accessor.EntityServicesDtoProducts, Namespaces_Accessor.EntityServicesDtoProductVariations);
        }

        [Fact]
        public void FaultsCarryTheirDetailAndAReasonInWords()
        {
            // The default reason is the enum name written in words, for example ShopNotFound
            // becomes "Shop not found".
            FaultException<ShopsFault> shops = FaultsAssembler_Accessor.MakeShopsFaultException(ShopsFault.FaultDetail.ShopNotFound);
            Assert.Equal(ShopsFault.FaultDetail.ShopNotFound, shops.Detail.Error);
            Assert.Equal("Shop not found", shops.Reason.ToString());

            FaultException<AffiliateFault> affiliates = FaultsAssembler_Accessor.MakeAffiliatesFaultException(AffiliateFault.Detail.DuplicateAffiliateCode);
            Assert.Equal("Duplicate affiliate code", affiliates.Reason.ToString());

            // A message passed in replaces the default wording. Without one, the next line shows
            // the detail name is used instead.
            Assert.Equal("Promo expired", FaultsAssembler_Accessor.DtoFaultExceptionPromotionsFault(PromotionsFault.FaultDetail.PromotionNotFound, "Promo expired").Reason.ToString());
            Assert.Equal("Promotion not found", FaultsAssembler_Accessor.DtoFaultExceptionPromotionsFault(PromotionsFault.FaultDetail.PromotionNotFound).Reason.ToString());

            // The exception's error list is carried into the fault detail in its original order.
            FaultException<ValidationFault> validation = FaultsAssembler_Accessor.MakeValidationFaultException(new ValidationException("X", new[] { "a", "b" }));
            Assert.Equal(new[] { "a", "b" }, validation.Detail.Errors);
            // This fault takes no input, so the test only requires that some reason is present.
            Assert.NotNull(FaultsAssembler_Accessor.MakeUnexpectedFaultException().Reason.ToString());
        }

        [Fact]
        public void ValidateRequestPassesAValidRequestAndNamesEachBrokenRule()
        {
            ValidationErrorsExtensions_Accessor.ValidateRequest(new CreateCurrencyRequest { Code = "EUR", Name = "Euro" }, "CreateCurrencyRequest");

            // A missing Code is the only broken rule, so exactly one error is expected, while the
            // reason carries the name passed as the second argument.
            FaultException<ValidationFault> fault = Assert.Throws<FaultException<ValidationFault>>(
                () => ValidationErrorsExtensions_Accessor.ValidateRequest(new CreateCurrencyRequest { Name = "Euro" }, "CreateCurrencyRequest"));
            Assert.Contains("CreateCurrencyRequest", fault.Reason.ToString());
            Assert.Single(fault.Detail.Errors);
            Assert.Contains("Code", fault.Detail.Errors[0]);
        }
    }
}
