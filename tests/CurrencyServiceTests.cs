/*
 * Exercises the currency service: create and read by code, the active list versus the full list,
 * update and delete, and refusal of a duplicate or unknown code. A refused currency call raises a
 * ValidationFault whose first error message contains the offending code. GetCurrencyIdByCode takes
 * a CreateCurrencyRequest in which only Code is filled.
 */
namespace Telravex.Acs.Services.Tests
{
    using System.Linq;
    using System.ServiceModel;
    using Telravex.Acs.Services.Messages;
    using Telravex.Acs.Services.Messages.Currencies;
    using Xunit;

    public class CurrencyServiceTests : TestDatabase
    {
        private readonly CurrencyService_Accessor currencies = CurrencyService_Accessor.AttachShadow(new CurrencyService());

        [Fact]
        public void CreatedCurrencyIsReadByItsCodeAndGivesItsId()
        {
            long id = currencies.CreateCurrency(new CreateCurrencyRequest { Code = "EUR", Name = "Euro", Symbol = "€", Active = true }).CurrencyId;

            ReadCurrencyByCodeResponse read = currencies.ReadCurrencyByCode(new ReadCurrencyByCodeRequest { Code = "EUR" });
            Assert.Equal(id, read.Currency.Id);
            Assert.Equal("Euro", read.Currency.Name);
            Assert.Equal("€", read.Currency.Symbol);
            // The id found by code alone matches the one CreateCurrency returned.
            Assert.Equal(id, currencies.GetCurrencyIdByCode(new CreateCurrencyRequest { Code = "EUR" }).CurrencyId);
            // The full list holds only the currency created above.
            Assert.Single(currencies.ReadAllCurrencies(new ReadAllCurrenciesRequest()).Currencies);
        }

        [Fact]
        public void ReadCurrenciesAnswersTheActiveOnesAndReadAllCurrenciesAll()
        {
            currencies.CreateCurrency(new CreateCurrencyRequest { Code = "EUR", Name = "Euro", Active = true });
            currencies.CreateCurrency(new CreateCurrencyRequest { Code = "GBP", Name = "Pound", Active = false });

            // GBP is inactive, so ReadCurrencies leaves it out while ReadAllCurrencies keeps it.
            Assert.Equal(new[] { "EUR" }, currencies.ReadCurrencies(new ReadCurrenciesRequest()).Currencies.Select(c => c.Code));
            Assert.Equal(new[] { "EUR", "GBP" }, currencies.ReadAllCurrencies(new ReadAllCurrenciesRequest()).Currencies.Select(c => c.Code));
        }

        [Fact]
        public void UpdateCurrencyChangesItAndDeleteCurrencyRemovesIt()
        {
            long id = currencies.CreateCurrency(new CreateCurrencyRequest { Code = "EUR", Name = "Euro", Active = true }).CurrencyId;

            // The update changes the code as well, so the later read by USD finds the same row
            // with Active now false.
            UpdateCurrencyResponse updated = currencies.UpdateCurrency(new UpdateCurrencyRequest { CurrencyId = id, Code = "USD", Name = "Dollar", Symbol = "$", Active = false });
            Assert.Equal("Dollar", updated.Currency.Name);
            Assert.False(currencies.ReadCurrencyByCode(new ReadCurrencyByCodeRequest { Code = "USD" }).Currency.Active);

            currencies.DeleteCurrency(new DeleteCurrencyRequest { CurrencyId = id });
            // Once the only currency is deleted, the full list is empty.
            Assert.Empty(currencies.ReadAllCurrencies(new ReadAllCurrenciesRequest()).Currencies);
        }

        [Fact]
        public void ADuplicateOrUnknownCodeIsRefused()
        {
            currencies.CreateCurrency(new CreateCurrencyRequest { Code = "EUR", Name = "Euro", Active = true });

            FaultException<ValidationFault> duplicate = Assert.Throws<FaultException<ValidationFault>>(
                () => currencies.CreateCurrency(new CreateCurrencyRequest { Code = "EUR", Name = "Euro again" }));
            // The first error's text contains the duplicated code EUR.
            Assert.Contains("EUR", duplicate.Detail.Errors[0]);

            FaultException<ValidationFault> unknown = Assert.Throws<FaultException<ValidationFault>>(
                () => currencies.GetCurrencyIdByCode(new CreateCurrencyRequest { Code = "XYZ" }));
            // The code XYZ was never created, and the error text repeats it.
            Assert.Contains("XYZ", unknown.Detail.Errors[0]);
        }
    }
}
