/*
 * Manages a shop's product types, the ordered named attributes of each type, and each product's
 * stored value for those attributes. Every public method validates its request, opens its own
 * AcsContext for the call, and reports a missing product, type or attribute as a product-types
 * fault. The private helpers share that context: the Find and TypeOf helpers load or reject rows,
 * CheckNameFree keeps type names unique within a shop, and SetAttributes only stages attribute and
 * value changes. Callers must run SaveChanges after SetAttributes for those changes to take
 * effect.
 */
namespace Telravex.Acs.Services
{
    using System.Collections.Generic;
    using System.Linq;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Faults;
    using Telravex.Acs.Services.Messages.ProductTyping;

    /// <summary>Product types, the attributes they name, and each product's values for the attributes of its type.</summary>
    public class ProductTypingService : IProductTypingService
    {
        public GetProductTypesResponse GetProductTypes(GetProductTypesRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetProductTypesRequest>(request, "GetProductTypesRequest");
            using (AcsContext db = new AcsContext())
            {
                // Only the request's shop is searched, so an unknown shop gives an empty list
                // rather than a fault.
                return new GetProductTypesResponse
                {
                    ProductTypes = db.ProductTypes.Where(t => t.ShopId == request.ShopId).OrderBy(t => t.Name).ToList()
                };
            }
        }

        public GetProductTypeResponse GetProductType(GetProductTypeRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetProductTypeRequest>(request, "GetProductTypeRequest");
            using (AcsContext db = new AcsContext())
            {
                ProductType productType = FindProductType(db, request.ProductTypeId);
                // The attributes come back ordered by SortOrder, which is the position each name
                // had when the attributes were last set.
                return new GetProductTypeResponse { ProductType = productType, Attributes = AttributesOf(db, productType.Id) };
            }
        }

        /// <summary>The product's type, its attributes and the product's values for them.</summary>
        public TypingInformationResponse GetTypingInformation(GetTypingInformationRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetTypingInformationRequest>(request, "GetTypingInformationRequest");
            using (AcsContext db = new AcsContext())
            {
                // A product whose type is unset fails in TypeOf with ProductTypeNotFound, even
                // though the product itself exists.
                return ReadTypingInformation(db, FindProduct(db, request.ProductId));
            }
        }

        /// <summary>Stores the product's values for attributes of its type (others keep theirs) and answers them all.</summary>
        public TypingInformationResponse SaveTypingInformation(SaveTypingInformationRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<SaveTypingInformationRequest>(request, "SaveTypingInformationRequest");
            using (AcsContext db = new AcsContext())
            {
                Product product = FindProduct(db, request.ProductId);
                ProductType productType = TypeOf(db, product);
                // Only attributes of the product's current type can take a value, so ids from
                // another type are rejected in the loop below.
                List<long> attributeIds = db.ProductTypeAttributes.Where(a => a.ProductTypeId == productType.Id).Select(a => a.Id).ToList();
                foreach (ProductTypingValue given in request.Values)
                {
                    if (!attributeIds.Contains(given.ProductTypeAttributeId))
                    {
                        // The throw comes before SaveChanges, so values staged earlier in the loop
                        // are discarded and a bad attribute id stores none of the request's
                        // values.
                        throw FaultsAssembler.MakeProductTypesFaultException(ProductTypeFault.FaultDetail.AttributeNotFound);
                    }

                    // The tracked Local set is searched first, so a second entry for the same
                    // attribute reuses the row added for the first. For example, entries "a" then
                    // "b" for attribute 7 store one row with "b".
                    ProductTypingValue value = db.ProductTypingValues.Local.FirstOrDefault(v => v.ProductId == product.Id && v.ProductTypeAttributeId == given.ProductTypeAttributeId)
                        ?? db.ProductTypingValues.FirstOrDefault(v => v.ProductId == product.Id && v.ProductTypeAttributeId == given.ProductTypeAttributeId);
                    if (value == null)
                    {
                        value = new ProductTypingValue { ProductId = product.Id, ProductTypeAttributeId = given.ProductTypeAttributeId };
                        db.ProductTypingValues.Add(value);
                    }

                    value.Value = given.Value;
                }

                // Saving before the read makes the response hold the stored values, including
                // those added in this call.
                db.SaveChanges();
                return ReadTypingInformation(db, product);
            }
        }

        public CreateProductTypeResponse CreateProductType(CreateProductTypeRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<CreateProductTypeRequest>(request, "CreateProductTypeRequest");
            using (AcsContext db = new AcsContext())
            {
                // The id to exclude is 0 because the new type has no id yet.
                CheckNameFree(db, request.ShopId, request.Name, 0);
                ProductType productType = new ProductType { ShopId = request.ShopId, Name = request.Name };
                db.ProductTypes.Add(productType);
                // This first save assigns productType.Id, which SetAttributes needs for the
                // attributes it creates.
                db.SaveChanges();
                // A null attribute list creates the type with no attributes.
                SetAttributes(db, productType.Id, request.Attributes ?? new List<string>());
                db.SaveChanges();
                return new CreateProductTypeResponse { ProductType = productType, Attributes = AttributesOf(db, productType.Id) };
            }
        }

        /// <summary>Renames the type and, where attributes are given, makes them its attributes; values of attributes kept stay.</summary>
        public ModifyProductTypeResponse ModifyProductType(ModifyProductTypeRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<ModifyProductTypeRequest>(request, "ModifyProductTypeRequest");
            using (AcsContext db = new AcsContext())
            {
                ProductType productType = FindProductType(db, request.ProductTypeId);
                // The type's own id is excluded, so keeping the current name passes the check.
                CheckNameFree(db, productType.ShopId, request.Name, productType.Id);
                productType.Name = request.Name;
                // A null list leaves the attributes as they are. An empty list removes every
                // attribute and its values.
                if (request.Attributes != null)
                {
                    SetAttributes(db, productType.Id, request.Attributes);
                }

                db.SaveChanges();
                return new ModifyProductTypeResponse { ProductType = productType, Attributes = AttributesOf(db, productType.Id) };
            }
        }

        /// <summary>Deletes a type that no product has, with its attributes.</summary>
        public DeleteProductTypeResponse DeleteProductType(DeleteProductTypeRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<DeleteProductTypeRequest>(request, "DeleteProductTypeRequest");
            using (AcsContext db = new AcsContext())
            {
                ProductType productType = FindProductType(db, request.ProductTypeId);
                // A type that any product still uses is refused before anything is staged for
                // removal.
                if (db.Products.Any(p => p.ProductTypeId == productType.Id))
                {
                    throw FaultsAssembler.MakeProductTypesFaultException(ProductTypeFault.FaultDetail.ProductTypeInUse);
                }

                // Setting an empty list stages the removal of every attribute and its values, so
                // one SaveChanges deletes them together with the type.
                SetAttributes(db, productType.Id, new List<string>());
                db.ProductTypes.Remove(productType);
                db.SaveChanges();
                return new DeleteProductTypeResponse();
            }
        }

        private static ProductType FindProductType(AcsContext db, long productTypeId)
        {
            ProductType productType = db.ProductTypes.FirstOrDefault(t => t.Id == productTypeId);
            if (productType == null)
            {
                throw FaultsAssembler.MakeProductTypesFaultException(ProductTypeFault.FaultDetail.ProductTypeNotFound);
            }

            return productType;
        }

        private static Product FindProduct(AcsContext db, long productId)
        {
            Product product = db.Products.FirstOrDefault(p => p.Id == productId);
            if (product == null)
            {
                throw FaultsAssembler.MakeProductTypesFaultException(ProductTypeFault.FaultDetail.ProductNotFound);
            }

            return product;
        }

        /// <summary>The product's type; a product without one gives ProductTypeNotFound.</summary>
        private static ProductType TypeOf(AcsContext db, Product product)
        {
            if (product.ProductTypeId == null)
            {
                throw FaultsAssembler.MakeProductTypesFaultException(ProductTypeFault.FaultDetail.ProductTypeNotFound);
            }

            return FindProductType(db, product.ProductTypeId.Value);
        }

        private static void CheckNameFree(AcsContext db, long shopId, string name, long productTypeId)
        {
            // A type with the same name in a different shop does not count as a clash.
            if (db.ProductTypes.Any(t => t.ShopId == shopId && t.Name == name && t.Id != productTypeId))
            {
                throw FaultsAssembler.MakeProductTypesFaultException(ProductTypeFault.FaultDetail.DuplicateProductTypeName);
            }
        }

        /// <summary>
        /// Makes the names given the type's attributes in that order: attributes of other names go with their
        /// values, those of a name given stay, new names are added (not saved).
        /// </summary>
        private static void SetAttributes(AcsContext db, long productTypeId, List<string> names)
        {
            // Duplicate names are dropped, and each remaining name's index becomes its SortOrder.
            // For example, with Color (id 1) and Size (id 2) stored and the names Size, Material,
            // Size given, Color and its values are removed, Size keeps id 2 with order 0, and
            // Material is added with order 1.
            List<string> wanted = names.Distinct().ToList();
            List<ProductTypeAttribute> existing = db.ProductTypeAttributes.Where(a => a.ProductTypeId == productTypeId).ToList();
            List<long> goneIds = existing.Where(a => !wanted.Contains(a.Name)).Select(a => a.Id).ToList();
            // Values are removed by attribute id, across all products, so no value points at a
            // removed attribute. An empty goneIds list removes nothing.
            db.ProductTypingValues.RemoveRange(db.ProductTypingValues.Where(v => goneIds.Contains(v.ProductTypeAttributeId)));
            db.ProductTypeAttributes.RemoveRange(existing.Where(a => goneIds.Contains(a.Id)));
            for (int i = 0; i < wanted.Count; i++)
            {
                // An attribute is matched by name only, so a kept name keeps its id and its
                // products' values.
                ProductTypeAttribute attribute = existing.FirstOrDefault(a => a.Name == wanted[i]);
                if (attribute == null)
                {
                    attribute = new ProductTypeAttribute { ProductTypeId = productTypeId, Name = wanted[i] };
                    db.ProductTypeAttributes.Add(attribute);
                }

                attribute.SortOrder = i;
            }
        }

        private static List<ProductTypeAttribute> AttributesOf(AcsContext db, long productTypeId)
        {
            return db.ProductTypeAttributes.Where(a => a.ProductTypeId == productTypeId).OrderBy(a => a.SortOrder).ToList();
        }

        private static TypingInformationResponse ReadTypingInformation(AcsContext db, Product product)
        {
            ProductType productType = TypeOf(db, product);
            List<ProductTypeAttribute> attributes = AttributesOf(db, productType.Id);
            // The ids of the type's attributes limit the values below, so a product's values for
            // attributes outside its current type are not returned.
            List<long> attributeIds = attributes.Select(a => a.Id).ToList();
            return new TypingInformationResponse
            {
                ProductId = product.Id,
                ProductType = productType,
                Attributes = attributes,
                Values = db.ProductTypingValues
                    .Where(v => v.ProductId == product.Id && attributeIds.Contains(v.ProductTypeAttributeId))
                    .OrderBy(v => v.ProductTypeAttributeId)
                    .ToList()
            };
        }
    }
}
