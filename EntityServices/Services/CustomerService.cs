/*
 * Keeps each shop's customers and their dated discounts in the store through AcsContext. Every
 * public method first validates its request, then opens its own context, which is disposed on
 * return, so the entities handed back are no longer tracked. Creates and updates pass through Fill
 * or SetTerms, which throw a fault before changing any field, and every write ends in a single
 * SaveChanges. FindCustomer and SetTerms are internal and take the caller's context, so what they
 * load or change is saved by that caller's SaveChanges.
 */
namespace Telravex.Acs.Services
{
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.EntityFrameworkCore;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Faults;
    using Telravex.Acs.Services.Messages.Customers;

    /// <summary>The customers of each shop, unique by e-mail there, and the discounts each customer gets.</summary>
    public class CustomerService : ICustomerService
    {
        public CreateCustomerResponse CreateCustomer(CreateCustomerRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<CreateCustomerRequest>(request, "CreateCustomerRequest");
            using (AcsContext db = new AcsContext())
            {
                DiscountService.CheckShop(db, request.ShopId, "CreateCustomerRequest");
                // ShopId is set before Fill because Fill's duplicate e-mail query reads
                // customer.ShopId. Without it, the query would search the wrong shop.
                Customer customer = new Customer { ShopId = request.ShopId };
                Fill(db, customer, request);
                db.Customers.Add(customer);
                db.SaveChanges();
                return new CreateCustomerResponse { Customer = customer };
            }
        }

        public UpdateCustomerResponse UpdateCustomer(UpdateCustomerRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<UpdateCustomerRequest>(request, "UpdateCustomerRequest");
            using (AcsContext db = new AcsContext())
            {
                // The shop is never changed on update, because Fill copies only names, e-mail and
                // company. The duplicate check therefore searches the customer's stored shop.
                Customer customer = FindCustomer(db, request.Id);
                Fill(db, customer, request);
                db.SaveChanges();
                return new UpdateCustomerResponse { Customer = customer };
            }
        }

        /// <summary>Deletes the customer with its discounts, group memberships, contacts and their subscriptions.</summary>
        public DeleteCustomerResponse DeleteCustomer(DeleteCustomerRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<DeleteCustomerRequest>(request, "DeleteCustomerRequest");
            using (AcsContext db = new AcsContext())
            {
                Customer customer = FindCustomer(db, request.Id);
                // The id is copied to a local, so the queries below compare against a plain value.
                long id = customer.Id;
                // Rows here are only marked for removal. Nothing leaves the store until the single
                // SaveChanges, which writes the dependents and the customer together.
                db.CustomerDiscounts.RemoveRange(db.CustomerDiscounts.Where(d => d.CustomerId == id));
                db.CustomerGroupMembers.RemoveRange(db.CustomerGroupMembers.Where(m => m.CustomerId == id));
                // Subscriptions are found through the customer's contacts. This query runs when
                // RemoveRange enumerates it, before the contacts are even marked, so those
                // contacts are still there to match.
                db.ContactSubscriptions.RemoveRange(db.ContactSubscriptions.Where(s => db.Contacts.Any(c => c.Id == s.ContactId && c.CustomerId == id)));
                db.Contacts.RemoveRange(db.Contacts.Where(c => c.CustomerId == id));
                db.Customers.Remove(customer);
                db.SaveChanges();
                return new DeleteCustomerResponse();
            }
        }

        public GetCustomerByIdResponse GetCustomerById(GetCustomerByIdRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetCustomerByIdRequest>(request, "GetCustomerByIdRequest");
            using (AcsContext db = new AcsContext())
            {
                return new GetCustomerByIdResponse { Customer = FindCustomer(db, request.Id) };
            }
        }

        /// <summary>The customers of the shop whose full name or e-mail holds the term, in any case, by last and first name.</summary>
        public GetCustomersBySearchResponse GetCustomersBySearch(GetCustomersBySearchRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetCustomersBySearchRequest>(request, "GetCustomersBySearchRequest");
            using (AcsContext db = new AcsContext())
            {
                // The term is wrapped in % so LIKE matches it anywhere. For example, "Ann Lee"
                // becomes %Ann Lee%, which matches first name Ann and last name Lee through the
                // joined full name.
                string pattern = "%" + request.SearchTerm + "%";
                List<Customer> customers = db.Customers
                    .Where(c => c.ShopId == request.ShopId && (EF.Functions.Like(c.FirstName + " " + c.LastName, pattern) || EF.Functions.Like(c.Email, pattern)))
                    .OrderBy(c => c.LastName)
                    .ThenBy(c => c.FirstName)
                    .ToList();
                return new GetCustomersBySearchResponse { Customers = customers };
            }
        }

        public GetAllCustomerDiscountsResponse GetAllCustomerDiscounts(GetAllCustomerDiscountsRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetAllCustomerDiscountsRequest>(request, "GetAllCustomerDiscountsRequest");
            using (AcsContext db = new AcsContext())
            {
                // This call is made only for its fault: an unknown customer gets CustomerNotFound
                // instead of an empty list.
                FindCustomer(db, request.CustomerId);
                List<CustomerDiscount> discounts = db.CustomerDiscounts.Where(d => d.CustomerId == request.CustomerId).OrderBy(d => d.StartDate).ToList();
                return new GetAllCustomerDiscountsResponse { CustomerDiscounts = discounts };
            }
        }

        public CreateCustomerDiscountResponse CreateCustomerDiscount(CreateCustomerDiscountRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<CreateCustomerDiscountRequest>(request, "CreateCustomerDiscountRequest");
            using (AcsContext db = new AcsContext())
            {
                // The customer must exist before a discount is attached to it. The returned entity
                // is not used.
                FindCustomer(db, request.CustomerId);
                CustomerDiscount discount = new CustomerDiscount { CustomerId = request.CustomerId };
                SetTerms(db, discount, request);
                db.CustomerDiscounts.Add(discount);
                db.SaveChanges();
                return new CreateCustomerDiscountResponse { CustomerDiscount = discount };
            }
        }

        public UpdateCustomerDiscountResponse UpdateCustomerDiscount(UpdateCustomerDiscountRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<UpdateCustomerDiscountRequest>(request, "UpdateCustomerDiscountRequest");
            using (AcsContext db = new AcsContext())
            {
                CustomerDiscount discount = FindDiscount(db, request.Id);
                // Only the terms change. CustomerId stays, so a discount cannot move to another
                // customer here.
                SetTerms(db, discount, request);
                db.SaveChanges();
                return new UpdateCustomerDiscountResponse { CustomerDiscount = discount };
            }
        }

        public GetCustomerDiscountByIdResponse GetCustomerDiscountById(GetCustomerDiscountByIdRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetCustomerDiscountByIdRequest>(request, "GetCustomerDiscountByIdRequest");
            using (AcsContext db = new AcsContext())
            {
                return new GetCustomerDiscountByIdResponse { CustomerDiscount = FindDiscount(db, request.Id) };
            }
        }

        public DeleteCustomerDiscountResponse DeleteCustomerDiscount(DeleteCustomerDiscountRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<DeleteCustomerDiscountRequest>(request, "DeleteCustomerDiscountRequest");
            using (AcsContext db = new AcsContext())
            {
                // FindDiscount throws DiscountNotFound for an unknown id, so Remove never receives
                // null.
                db.CustomerDiscounts.Remove(FindDiscount(db, request.Id));
                db.SaveChanges();
                return new DeleteCustomerDiscountResponse();
            }
        }

        /// <summary>The customer of the id, else the CustomersFault CustomerNotFound.</summary>
        internal static Customer FindCustomer(AcsContext db, long id)
        {
            // Find returns an entity this context already tracks before it queries the store. The
            // result stays tracked, so the caller's SaveChanges writes any changes made to it.
            Customer customer = db.Customers.Find(id);
            if (customer == null)
            {
                throw FaultsAssembler.MakeCustomersFaultException(CustomersFault.FaultDetail.CustomerNotFound);
            }

            return customer;
        }

        /// <summary>Copies the terms to the discount (not saved), where their currency exists.</summary>
        internal static void SetTerms(AcsContext db, DatedDiscount discount, DiscountTerms terms)
        {
            // The currency is checked before any field is copied, so a failing call leaves the
            // discount as it was.
            if (!db.Currencies.Any(c => c.Id == terms.CurrencyId))
            {
                throw FaultsAssembler.MakeValidationFaultException("CurrencyId", "Currency not found.");
            }

            discount.CurrencyId = terms.CurrencyId;
            discount.Amount = terms.Amount;
            discount.IsPercentage = terms.IsPercentage;
            discount.StartDate = terms.StartDate;
            discount.EndDate = terms.EndDate;
        }

        private static void Fill(AcsContext db, Customer customer, CustomerDetails details)
        {
            // Another customer of the same shop with this e-mail counts as a duplicate. The Id
            // comparison excludes the customer itself, so an update that keeps its own e-mail
            // passes.
            if (db.Customers.Any(c => c.ShopId == customer.ShopId && c.Email == details.Email && c.Id != customer.Id))
            {
                throw FaultsAssembler.MakeCustomersFaultException(CustomersFault.FaultDetail.DuplicateEmail);
            }

            // Only these four fields are copied; ShopId and Id are left to the caller.
            customer.FirstName = details.FirstName;
            customer.LastName = details.LastName;
            customer.Email = details.Email;
            customer.Company = details.Company;
        }

        private static CustomerDiscount FindDiscount(AcsContext db, long id)
        {
            CustomerDiscount discount = db.CustomerDiscounts.Find(id);
            if (discount == null)
            {
                throw FaultsAssembler.MakeCustomersFaultException(CustomersFault.FaultDetail.DiscountNotFound);
            }

            return discount;
        }
    }
}
