/*
 * Runs each shop's customer groups, the three link tables that tie a group to customers, products
 * and departments, and the discounts a group carries. Every public call validates its request and
 * works in its own AcsContext. The Add calls compare the ids asked for with the links already
 * stored and add only the missing ones. They save once, then return the full current set read back
 * from the store. The association reads pair a shop's groups with the ids already linked. Missing
 * rows are looked up through Find<T>, which raises a validation fault named after the type.
 */
namespace Telravex.Acs.Services
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Faults;
    using Telravex.Acs.Services.Messages.CustomerGroups;

    /// <summary>
    /// The customer groups of each shop: their members, the products and departments linked to them (a product or
    /// department linked to groups is for their members only), and the discounts their members get.
    /// </summary>
    public class CustomerGroupService : ICustomerGroupService
    {
        public CreateCustomerGroupResponse CreateCustomerGroup(CreateCustomerGroupRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<CreateCustomerGroupRequest>(request, "CreateCustomerGroupRequest");
            using (AcsContext db = new AcsContext())
            {
                // The shop is checked before the group is built. ShopId is set only here;
                // UpdateCustomerGroup changes nothing but Name.
                DiscountService.CheckShop(db, request.ShopId, "CreateCustomerGroupRequest");
                CustomerGroup group = new CustomerGroup { ShopId = request.ShopId, Name = request.Name };
                db.CustomerGroups.Add(group);
                db.SaveChanges();
                return new CreateCustomerGroupResponse { CustomerGroup = group };
            }
        }

        public UpdateCustomerGroupResponse UpdateCustomerGroup(UpdateCustomerGroupRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<UpdateCustomerGroupRequest>(request, "UpdateCustomerGroupRequest");
            using (AcsContext db = new AcsContext())
            {
                // Only Name is replaced. The group's shop, members, links and discounts stay as
                // they were.
                CustomerGroup group = FindGroup(db, request.Id);
                group.Name = request.Name;
                db.SaveChanges();
                return new UpdateCustomerGroupResponse { CustomerGroup = group };
            }
        }

        /// <summary>Deletes the group with its memberships, product and department links and discounts.</summary>
        public DeleteCustomerGroupResponse DeleteCustomerGroup(DeleteCustomerGroupRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<DeleteCustomerGroupRequest>(request, "DeleteCustomerGroupRequest");
            using (AcsContext db = new AcsContext())
            {
                CustomerGroup group = FindGroup(db, request.Id);
                long id = group.Id;
                // Members, product links, department links and discounts of the group are all
                // marked for removal before the group itself. One SaveChanges then writes every
                // removal, so no link or discount row is left with this group's id.
                db.CustomerGroupMembers.RemoveRange(db.CustomerGroupMembers.Where(m => m.CustomerGroupId == id));
                db.CustomerGroupProducts.RemoveRange(db.CustomerGroupProducts.Where(l => l.CustomerGroupId == id));
                db.CustomerGroupDepartments.RemoveRange(db.CustomerGroupDepartments.Where(l => l.CustomerGroupId == id));
                db.CustomerGroupDiscounts.RemoveRange(db.CustomerGroupDiscounts.Where(d => d.CustomerGroupId == id));
                db.CustomerGroups.Remove(group);
                db.SaveChanges();
                return new DeleteCustomerGroupResponse();
            }
        }

        public GetCustomerGroupResponse GetCustomerGroup(GetCustomerGroupRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetCustomerGroupRequest>(request, "GetCustomerGroupRequest");
            using (AcsContext db = new AcsContext())
            {
                return new GetCustomerGroupResponse { CustomerGroup = FindGroup(db, request.Id) };
            }
        }

        /// <summary>The groups of the shop, by name.</summary>
        public GetCustomerGroupsResponse GetCustomerGroups(GetCustomerGroupsRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetCustomerGroupsRequest>(request, "GetCustomerGroupsRequest");
            using (AcsContext db = new AcsContext())
            {
                // Groups are ordered by name. An unknown shop id gives an empty list, not a fault.
                return new GetCustomerGroupsResponse { CustomerGroups = ShopGroups(db, request.ShopId) };
            }
        }

        /// <summary>Puts the customer in the groups given; answers all its groups.</summary>
        public AddCustomerToGroupsResponse AddCustomerToGroups(AddCustomerToGroupsRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<AddCustomerToGroupsRequest>(request, "AddCustomerToGroupsRequest");
            using (AcsContext db = new AcsContext())
            {
                // The customer must exist. Its stored Id is captured for the link lambda below.
                long customerId = CustomerService.FindCustomer(db, request.CustomerId).Id;
                // Link is given the groups the customer is already in, so only the others are
                // added. For example, asking for [3, 5, 5] when the customer is in 5 adds one
                // membership, to group 3.
                Link(db, request.CustomerGroupIds, MemberGroupIds(db, customerId), g => db.CustomerGroupMembers.Add(new CustomerGroupMember { CustomerGroupId = g, CustomerId = customerId }));
                // MemberGroupIds is read again after Link has saved. The answer therefore lists
                // every group the customer is in, ordered by name, not only the new ones.
                return new AddCustomerToGroupsResponse { CustomerGroups = Groups(db, MemberGroupIds(db, customerId)) };
            }
        }

        /// <summary>Puts the customers given in the group; answers all its members.</summary>
        public AddCustomersToGroupResponse AddCustomersToGroup(AddCustomersToGroupRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<AddCustomersToGroupRequest>(request, "AddCustomersToGroupRequest");
            using (AcsContext db = new AcsContext())
            {
                long groupId = FindGroup(db, request.CustomerGroupId).Id;
                // Except drops both repeated ids in the request and customers who are already
                // members. For example, asking for [11, 12, 12] when 12 is a member adds only 11.
                foreach (long customerId in request.CustomerIds.Except(Members(db, groupId).Select(c => c.Id)))
                {
                    // Each new customer id goes through CustomerService.FindCustomer before its
                    // membership is added, and the result is not used. SaveChanges comes only
                    // after the loop, so if that call throws for one id, none of this call's
                    // memberships is written.
                    CustomerService.FindCustomer(db, customerId);
                    db.CustomerGroupMembers.Add(new CustomerGroupMember { CustomerGroupId = groupId, CustomerId = customerId });
                }

                db.SaveChanges();
                // Members are read back after saving, so the answer is the group's whole
                // membership, not just the customers added now.
                return new AddCustomersToGroupResponse { Customers = Members(db, groupId) };
            }
        }

        public GetCustomerGroupsForAssociationResponse GetCustomerGroupsForAssociation(GetCustomerGroupsForAssociationRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetCustomerGroupsForAssociationRequest>(request, "GetCustomerGroupsForAssociationRequest");
            using (AcsContext db = new AcsContext())
            {
                // The groups offered come from the customer's own shop and are paired with the ids
                // of the groups it is in. The caller can tell linked from unlinked groups from one
                // answer.
                Customer customer = CustomerService.FindCustomer(db, request.CustomerId);
                return new GetCustomerGroupsForAssociationResponse
                {
                    CustomerGroups = ShopGroups(db, customer.ShopId),
                    AssociatedCustomerGroupIds = MemberGroupIds(db, customer.Id)
                };
            }
        }

        public GetCustomerGroupsForProductAssociationResponse GetCustomerGroupsForProductAssociation(GetCustomerGroupsForProductAssociationRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetCustomerGroupsForProductAssociationRequest>(request, "GetCustomerGroupsForProductAssociationRequest");
            using (AcsContext db = new AcsContext())
            {
                // This works as for customers: the product's shop supplies the groups and the
                // product's links supply the ids. An unknown product is a validation fault on
                // ProductId.
                Product product = Find<Product>(db, request.ProductId, "Product not found.");
                return new GetCustomerGroupsForProductAssociationResponse
                {
                    CustomerGroups = ShopGroups(db, product.ShopId),
                    AssociatedCustomerGroupIds = ProductGroupIds(db, product.Id)
                };
            }
        }

        public GetCustomerGroupsForDepartmentAssociationResponse GetCustomerGroupsForDepartmentAssociation(GetCustomerGroupsForDepartmentAssociationRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetCustomerGroupsForDepartmentAssociationRequest>(request, "GetCustomerGroupsForDepartmentAssociationRequest");
            using (AcsContext db = new AcsContext())
            {
                // An unknown department is a validation fault on DepartmentId. Otherwise the
                // department's shop supplies the groups and its links supply the linked ids.
                Department department = Find<Department>(db, request.DepartmentId, "Department not found.");
                return new GetCustomerGroupsForDepartmentAssociationResponse
                {
                    CustomerGroups = ShopGroups(db, department.ShopId),
                    AssociatedCustomerGroupIds = DepartmentGroupIds(db, department.Id)
                };
            }
        }

        public GetCustomersByGroupResponse GetCustomersByGroup(GetCustomersByGroupRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetCustomersByGroupRequest>(request, "GetCustomersByGroupRequest");
            using (AcsContext db = new AcsContext())
            {
                // FindGroup runs first, so an unknown group is a fault rather than an empty list.
                return new GetCustomersByGroupResponse { Customers = Members(db, FindGroup(db, request.CustomerGroupId).Id) };
            }
        }

        public RemoveCustomerFromGroupResponse RemoveCustomerFromGroup(RemoveCustomerFromGroupRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<RemoveCustomerFromGroupRequest>(request, "RemoveCustomerFromGroupRequest");
            using (AcsContext db = new AcsContext())
            {
                // The group and the customer are looked up only so that an unknown id is a fault;
                // the results are not used.
                FindGroup(db, request.CustomerGroupId);
                CustomerService.FindCustomer(db, request.CustomerId);
                // Removing a customer who is not in the group is not a fault: RemoveRange gets no
                // rows and SaveChanges writes nothing. If there are several matching rows, all of
                // them are removed.
                db.CustomerGroupMembers.RemoveRange(db.CustomerGroupMembers.Where(m => m.CustomerGroupId == request.CustomerGroupId && m.CustomerId == request.CustomerId));
                db.SaveChanges();
                return new RemoveCustomerFromGroupResponse();
            }
        }

        /// <summary>Unlinks the product from the group.</summary>
        public RemoveFromProductResponse RemoveFromProduct(RemoveFromProductRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<RemoveFromProductRequest>(request, "RemoveFromProductRequest");
            using (AcsContext db = new AcsContext())
            {
                FindGroup(db, request.CustomerGroupId);
                Find<Product>(db, request.ProductId, "Product not found.");
                // Same rule as for members: a missing link is not a fault, but the group and the
                // product themselves must exist.
                db.CustomerGroupProducts.RemoveRange(db.CustomerGroupProducts.Where(l => l.CustomerGroupId == request.CustomerGroupId && l.ProductId == request.ProductId));
                db.SaveChanges();
                return new RemoveFromProductResponse();
            }
        }

        /// <summary>Unlinks the department from the group.</summary>
        public RemoveFromDepartmentResponse RemoveFromDepartment(RemoveFromDepartmentRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<RemoveFromDepartmentRequest>(request, "RemoveFromDepartmentRequest");
            using (AcsContext db = new AcsContext())
            {
                FindGroup(db, request.CustomerGroupId);
                // Same rule as for products: a missing link is not a fault, but the group and the
                // department themselves must exist.
                Find<Department>(db, request.DepartmentId, "Department not found.");
                db.CustomerGroupDepartments.RemoveRange(db.CustomerGroupDepartments.Where(l => l.CustomerGroupId == request.CustomerGroupId && l.DepartmentId == request.DepartmentId));
                db.SaveChanges();
                return new RemoveFromDepartmentResponse();
            }
        }

        /// <summary>The groups of the department's shop that the department is not linked to.</summary>
        public GetUnAssociatedCustomerGroupsByDepartmentResponse GetUnAssociatedCustomerGroupsByDepartment(GetUnAssociatedCustomerGroupsByDepartmentRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetUnAssociatedCustomerGroupsByDepartmentRequest>(request, "GetUnAssociatedCustomerGroupsByDepartmentRequest");
            using (AcsContext db = new AcsContext())
            {
                Department department = Find<Department>(db, request.DepartmentId, "Department not found.");
                // linked is read into a list first, and the shop's groups are then filtered in
                // memory, keeping their order by name. For example, with groups A (id 1), B (id 2)
                // and C (id 3) and the department linked to 2, the answer is A then C.
                List<long> linked = DepartmentGroupIds(db, department.Id);
                return new GetUnAssociatedCustomerGroupsByDepartmentResponse { CustomerGroups = ShopGroups(db, department.ShopId).Where(g => !linked.Contains(g.Id)).ToList() };
            }
        }

        /// <summary>The groups of the product's shop that the product is not linked to.</summary>
        public GetUnAssociatedCustomerGroupsByProductResponse GetUnAssociatedCustomerGroupsByProduct(GetUnAssociatedCustomerGroupsByProductRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetUnAssociatedCustomerGroupsByProductRequest>(request, "GetUnAssociatedCustomerGroupsByProductRequest");
            using (AcsContext db = new AcsContext())
            {
                Product product = Find<Product>(db, request.ProductId, "Product not found.");
                // This works as for departments: the groups the product is linked to are read
                // first, then left out of the shop's groups, which stay in name order.
                List<long> linked = ProductGroupIds(db, product.Id);
                return new GetUnAssociatedCustomerGroupsByProductResponse { CustomerGroups = ShopGroups(db, product.ShopId).Where(g => !linked.Contains(g.Id)).ToList() };
            }
        }

        public GetCustomerGroupsByProductResponse GetCustomerGroupsByProduct(GetCustomerGroupsByProductRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetCustomerGroupsByProductRequest>(request, "GetCustomerGroupsByProductRequest");
            using (AcsContext db = new AcsContext())
            {
                long productId = Find<Product>(db, request.ProductId, "Product not found.").Id;
                // Groups is given the product's linked ids. A product with no links gets an empty
                // list.
                return new GetCustomerGroupsByProductResponse { CustomerGroups = Groups(db, ProductGroupIds(db, productId)) };
            }
        }

        public GetCustomerGroupsByDepartmentResponse GetCustomerGroupsByDepartment(GetCustomerGroupsByDepartmentRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetCustomerGroupsByDepartmentRequest>(request, "GetCustomerGroupsByDepartmentRequest");
            using (AcsContext db = new AcsContext())
            {
                long departmentId = Find<Department>(db, request.DepartmentId, "Department not found.").Id;
                return new GetCustomerGroupsByDepartmentResponse { CustomerGroups = Groups(db, DepartmentGroupIds(db, departmentId)) };
            }
        }

        /// <summary>Links the product to the groups given; answers all the groups it is linked to.</summary>
        public AddProductToGroupsResponse AddProductToGroups(AddProductToGroupsRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<AddProductToGroupsRequest>(request, "AddProductToGroupsRequest");
            using (AcsContext db = new AcsContext())
            {
                long productId = Find<Product>(db, request.ProductId, "Product not found.").Id;
                // Link adds only the groups the product is not linked to yet. Each new group must
                // exist, and if one does not, nothing from this call is saved.
                Link(db, request.CustomerGroupIds, ProductGroupIds(db, productId), g => db.CustomerGroupProducts.Add(new CustomerGroupProduct { CustomerGroupId = g, ProductId = productId }));
                return new AddProductToGroupsResponse { CustomerGroups = Groups(db, ProductGroupIds(db, productId)) };
            }
        }

        /// <summary>Links the department to the groups given; answers all the groups it is linked to.</summary>
        public AddDepartmentToGroupsResponse AddDepartmentToGroups(AddDepartmentToGroupsRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<AddDepartmentToGroupsRequest>(request, "AddDepartmentToGroupsRequest");
            using (AcsContext db = new AcsContext())
            {
                long departmentId = Find<Department>(db, request.DepartmentId, "Department not found.").Id;
                // This is the same pattern as for products. The answer is read back after Link has
                // saved, so it holds every linked group.
                Link(db, request.CustomerGroupIds, DepartmentGroupIds(db, departmentId), g => db.CustomerGroupDepartments.Add(new CustomerGroupDepartment { CustomerGroupId = g, DepartmentId = departmentId }));
                return new AddDepartmentToGroupsResponse { CustomerGroups = Groups(db, DepartmentGroupIds(db, departmentId)) };
            }
        }

        public CreateCustomerGroupDiscountResponse CreateCustomerGroupDiscount(CreateCustomerGroupDiscountRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<CreateCustomerGroupDiscountRequest>(request, "CreateCustomerGroupDiscountRequest");
            using (AcsContext db = new AcsContext())
            {
                FindGroup(db, request.CustomerGroupId);
                // The group must exist, and the discount's group is set only here. The other terms
                // are filled by CustomerService.SetTerms, which the update also calls, so create
                // and update write terms the same way.
                CustomerGroupDiscount discount = new CustomerGroupDiscount { CustomerGroupId = request.CustomerGroupId };
                CustomerService.SetTerms(db, discount, request);
                db.CustomerGroupDiscounts.Add(discount);
                db.SaveChanges();
                return new CreateCustomerGroupDiscountResponse { CustomerGroupDiscount = discount };
            }
        }

        public UpdateCustomerGroupDiscountResponse UpdateCustomerGroupDiscount(UpdateCustomerGroupDiscountRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<UpdateCustomerGroupDiscountRequest>(request, "UpdateCustomerGroupDiscountRequest");
            using (AcsContext db = new AcsContext())
            {
                // An unknown id is a validation fault on CustomerGroupDiscountId before SetTerms
                // is called.
                CustomerGroupDiscount discount = FindDiscount(db, request.Id);
                CustomerService.SetTerms(db, discount, request);
                db.SaveChanges();
                return new UpdateCustomerGroupDiscountResponse { CustomerGroupDiscount = discount };
            }
        }

        public DeleteCustomerGroupDiscountResponse DeleteCustomerGroupDiscount(DeleteCustomerGroupDiscountRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<DeleteCustomerGroupDiscountRequest>(request, "DeleteCustomerGroupDiscountRequest");
            using (AcsContext db = new AcsContext())
            {
                // FindDiscount runs first, so an unknown id is a validation fault rather than a
                // failure inside Remove.
                db.CustomerGroupDiscounts.Remove(FindDiscount(db, request.Id));
                db.SaveChanges();
                return new DeleteCustomerGroupDiscountResponse();
            }
        }

        public GetCustomerGroupDiscountByIdResponse GetCustomerGroupDiscountById(GetCustomerGroupDiscountByIdRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetCustomerGroupDiscountByIdRequest>(request, "GetCustomerGroupDiscountByIdRequest");
            using (AcsContext db = new AcsContext())
            {
                return new GetCustomerGroupDiscountByIdResponse { CustomerGroupDiscount = FindDiscount(db, request.Id) };
            }
        }

        public GetCustomerGroupDiscountByGroupResponse GetCustomerGroupDiscountByGroup(GetCustomerGroupDiscountByGroupRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetCustomerGroupDiscountByGroupRequest>(request, "GetCustomerGroupDiscountByGroupRequest");
            using (AcsContext db = new AcsContext())
            {
                long groupId = FindGroup(db, request.CustomerGroupId).Id;
                // The group must exist, so an empty list here means the group has no discounts.
                // Discounts are ordered by StartDate.
                List<CustomerGroupDiscount> discounts = db.CustomerGroupDiscounts.Where(d => d.CustomerGroupId == groupId).OrderBy(d => d.StartDate).ToList();
                return new GetCustomerGroupDiscountByGroupResponse { CustomerGroupDiscounts = discounts };
            }
        }

        /// <summary>The discounts of the groups of the shop.</summary>
        public GetCustomerGroupDiscountByShopResponse GetCustomerGroupDiscountByShop(GetCustomerGroupDiscountByShopRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetCustomerGroupDiscountByShopRequest>(request, "GetCustomerGroupDiscountByShopRequest");
            using (AcsContext db = new AcsContext())
            {
                // The shop filter goes through the groups table: a discount is kept when its group
                // belongs to the shop. An unknown shop id therefore gives an empty list rather
                // than a fault.
                List<CustomerGroupDiscount> discounts = db.CustomerGroupDiscounts
                    .Where(d => db.CustomerGroups.Any(g => g.Id == d.CustomerGroupId && g.ShopId == request.ShopId))
                    .OrderBy(d => d.StartDate)
                    .ToList();
                return new GetCustomerGroupDiscountByShopResponse { CustomerGroupDiscounts = discounts };
            }
        }

        /// <summary>
        /// Every list of a shop's groups in this class comes from here, ordered by name.
        /// </summary>
        private static List<CustomerGroup> ShopGroups(AcsContext db, long shopId)
        {
            return db.CustomerGroups.Where(g => g.ShopId == shopId).OrderBy(g => g.Name).ToList();
        }

        /// <summary>
        /// Returns only groups whose id is in ids, ordered by name. An id with no group is skipped,
        /// and an empty ids list gives an empty answer.
        /// </summary>
        private static List<CustomerGroup> Groups(AcsContext db, List<long> ids)
        {
            return db.CustomerGroups.Where(g => ids.Contains(g.Id)).OrderBy(g => g.Name).ToList();
        }

        /// <summary>
        /// A customer is kept when any membership row ties them to the group. The result is ordered
        /// by LastName, then FirstName.
        /// </summary>
        private static List<Customer> Members(AcsContext db, long groupId)
        {
            return db.Customers
                .Where(c => db.CustomerGroupMembers.Any(m => m.CustomerGroupId == groupId && m.CustomerId == c.Id))
                .OrderBy(c => c.LastName)
                .ThenBy(c => c.FirstName)
                .ToList();
        }

        /// <summary>
        /// This and the next two methods each read one link table and return the group ids linked
        /// to a customer, product or department. They do not check that those groups exist.
        /// </summary>
        private static List<long> MemberGroupIds(AcsContext db, long customerId)
        {
            return db.CustomerGroupMembers.Where(m => m.CustomerId == customerId).Select(m => m.CustomerGroupId).ToList();
        }

        private static List<long> ProductGroupIds(AcsContext db, long productId)
        {
            return db.CustomerGroupProducts.Where(l => l.ProductId == productId).Select(l => l.CustomerGroupId).ToList();
        }

        private static List<long> DepartmentGroupIds(AcsContext db, long departmentId)
        {
            return db.CustomerGroupDepartments.Where(l => l.DepartmentId == departmentId).Select(l => l.CustomerGroupId).ToList();
        }

        /// <summary>Links each group asked for that is not linked yet (it must exist) through the link given; saves.</summary>
        private static void Link(AcsContext db, List<long> groupIds, List<long> linkedIds, Action<long> link)
        {
            // Except yields each requested id that is not yet linked, once, so repeated or already
            // linked ids add nothing. FindGroup throws on an unknown group before its link is
            // added. Because SaveChanges is reached only after the loop, one unknown id leaves the
            // whole call unsaved.
            foreach (long groupId in groupIds.Except(linkedIds))
            {
                FindGroup(db, groupId);
                link(groupId);
            }

            db.SaveChanges();
        }

        private static CustomerGroup FindGroup(AcsContext db, long id)
        {
            return Find<CustomerGroup>(db, id, "Customer group not found.");
        }

        private static CustomerGroupDiscount FindDiscount(AcsContext db, long id)
        {
            return Find<CustomerGroupDiscount>(db, id, "Customer group discount not found.");
        }

        /// <summary>The row of type T and the id, else the validation fault naming the problem.</summary>
        private static T Find<T>(AcsContext db, long id, string problem) where T : class
        {
            // The fault names its field as the type name plus "Id", with the caller's message. For
            // example, Find<Product> with a missing id gives a fault on "ProductId" reading
            // "Product not found.".
            T row = db.Find<T>(id);
            if (row == null)
            {
                throw FaultsAssembler.MakeValidationFaultException(typeof(T).Name + "Id", problem);
            }

            return row;
        }
    }
}
