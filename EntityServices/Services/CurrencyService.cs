/*
 * Stores currencies with a code that must not clash with another currency's. Each call validates
 * its request and works in its own AcsContext. Create and update refuse a code that a different
 * currency already holds, and lookups by code go through FindByCode. Every failure here, whether a
 * missing row or a clashing code, is raised as a validation fault that names the request, with a
 * message giving the id or code.
 */
namespace Telravex.Acs.Services
{
    using System.Collections.Generic;
    using System.Linq;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Faults;
    using Telravex.Acs.Services.Messages.Currencies;

    /// <summary>Currencies by their ISO code; codes are unique.</summary>
    public class CurrencyService : ICurrencyService
    {
        public CreateCurrencyResponse CreateCurrency(CreateCurrencyRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<CreateCurrencyRequest>(request, "CreateCurrencyRequest");
            using (AcsContext db = new AcsContext())
            {
                // If any currency already holds this code, the call ends before anything is added.
                if (db.Currencies.Any(c => c.Code == request.Code))
                {
                    throw FaultsAssembler.MakeValidationFaultException("CreateCurrencyRequest", "A currency with the code " + request.Code + " exists already.");
                }

                Currency currency = new Currency { Code = request.Code, Name = request.Name, Symbol = request.Symbol, Active = request.Active };
                db.Currencies.Add(currency);
                db.SaveChanges();
                // Only the new row's id is returned. It is read after SaveChanges, so it is the id
                // of the saved row.
                return new CreateCurrencyResponse { CurrencyId = currency.Id };
            }
        }

        public UpdateCurrencyResponse UpdateCurrency(UpdateCurrencyRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<UpdateCurrencyRequest>(request, "UpdateCurrencyRequest");
            using (AcsContext db = new AcsContext())
            {
                // An unknown id is a validation fault, not a null Currency in the response.
                Currency currency = db.Currencies.FirstOrDefault(c => c.Id == request.CurrencyId);
                if (currency == null)
                {
                    throw FaultsAssembler.MakeValidationFaultException("UpdateCurrencyRequest", "There is no currency " + request.CurrencyId + ".");
                }

                // The currency's own row is left out of the clash check, so saving it with its
                // current code works. For example, updating currency 4 with code "EUR" fails only
                // if a currency other than 4 holds "EUR".
                if (db.Currencies.Any(c => c.Code == request.Code && c.Id != request.CurrencyId))
                {
                    throw FaultsAssembler.MakeValidationFaultException("UpdateCurrencyRequest", "A currency with the code " + request.Code + " exists already.");
                }

                // All four fields are replaced from the request; nothing is merged with the stored
                // values.
                currency.Code = request.Code;
                currency.Name = request.Name;
                currency.Symbol = request.Symbol;
                currency.Active = request.Active;
                db.SaveChanges();
                return new UpdateCurrencyResponse { Currency = currency };
            }
        }

        public DeleteCurrencyResponse DeleteCurrency(DeleteCurrencyRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<DeleteCurrencyRequest>(request, "DeleteCurrencyRequest");
            using (AcsContext db = new AcsContext())
            {
                // The currency is loaded first, so an unknown id gives a fault naming the id
                // before Remove is reached.
                Currency currency = db.Currencies.FirstOrDefault(c => c.Id == request.CurrencyId);
                if (currency == null)
                {
                    throw FaultsAssembler.MakeValidationFaultException("DeleteCurrencyRequest", "There is no currency " + request.CurrencyId + ".");
                }

                db.Currencies.Remove(currency);
                db.SaveChanges();
                return new DeleteCurrencyResponse();
            }
        }

        public ReadCurrencyByCodeResponse ReadCurrencyByCode(ReadCurrencyByCodeRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<ReadCurrencyByCodeRequest>(request, "ReadCurrencyByCodeRequest");
            using (AcsContext db = new AcsContext())
            {
                return new ReadCurrencyByCodeResponse { Currency = FindByCode(db, request.Code, "ReadCurrencyByCodeRequest") };
            }
        }

        /// <summary>The active currencies.</summary>
        public ReadCurrenciesResponse ReadCurrencies(ReadCurrenciesRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<ReadCurrenciesRequest>(request, "ReadCurrenciesRequest");
            using (AcsContext db = new AcsContext())
            {
                // Returns only active currencies, ordered by code. ReadAllCurrencies uses the same
                // order and includes inactive ones.
                List<Currency> currencies = db.Currencies.Where(c => c.Active).OrderBy(c => c.Code).ToList();
                return new ReadCurrenciesResponse { Currencies = currencies };
            }
        }

        public ReadAllCurrenciesResponse ReadAllCurrencies(ReadAllCurrenciesRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<ReadAllCurrenciesRequest>(request, "ReadAllCurrenciesRequest");
            using (AcsContext db = new AcsContext())
            {
                return new ReadAllCurrenciesResponse { Currencies = db.Currencies.OrderBy(c => c.Code).ToList() };
            }
        }

        /// <summary>The id of the currency with the request's code; creates nothing.</summary>
        public CreateCurrencyResponse GetCurrencyIdByCode(CreateCurrencyRequest request)
        {
            // This method reuses the create request and response types. Only Code is read, nothing
            // is added, and the answer carries just the existing currency's id.
            ValidationErrorsExtensions.ValidateRequest<CreateCurrencyRequest>(request, "CreateCurrencyRequest");
            using (AcsContext db = new AcsContext())
            {
                return new CreateCurrencyResponse { CurrencyId = FindByCode(db, request.Code, "CreateCurrencyRequest").Id };
            }
        }

        /// <summary>
        /// requestName only labels the fault, so each caller's own request name appears in it.
        /// FirstOrDefault takes the first currency with the code. Finding none raises a fault
        /// rather than returning null.
        /// </summary>
        private static Currency FindByCode(AcsContext db, string code, string requestName)
        {
            Currency currency = db.Currencies.FirstOrDefault(c => c.Code == code);
            if (currency == null)
            {
                throw FaultsAssembler.MakeValidationFaultException(requestName, "There is no currency with the code " + code + ".");
            }

            return currency;
        }
    }
}
