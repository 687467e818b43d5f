/*
 * Creates, changes, deletes and lists product variations, each tied to one product and holding a
 * SKU, weight, active flag and a list of name/value options. Every public method validates its
 * request, opens its own AcsContext, and reports a missing product or variation, or a clashing
 * SKU, as a product-variations fault. A SKU's scope is the shop of the variation's product, which
 * CheckSkuIsFree reaches through the Products table. FindVariation and the listing queries load
 * Options with the variation, so the options come back in responses and can be replaced on update.
 */
namespace Telravex.Acs.Services
{
    using System.Collections.Generic;
    using System.Linq;
    using Microsoft.EntityFrameworkCore;
    using Telravex.Acs.Dal;
    using Telravex.Acs.Services.Faults;
    using Telravex.Acs.Services.Messages.ProductVariations;

    /// <summary>The variations of products: their SKU, options, weight and active flag.</summary>
    public class ProductVariationService : IProductVariationService
    {
        public CreateProductVariationResponse CreateProductVariation(CreateProductVariationRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<CreateProductVariationRequest>(request, "CreateProductVariationRequest");
            using (AcsContext db = new AcsContext())
            {
                Product product = db.Products.Find(request.ProductId);
                if (product == null)
                {
                    throw FaultsAssembler.MakeProductVariationsFaultException(ProductVariationsFault.FaultDetail.ProductNotFound);
                }

                // The id to exclude is 0 because the new variation has no id yet, so any variation
                // in the product's shop with this SKU is a clash.
                CheckSkuIsFree(db, product.ShopId, request.Sku, 0);
                ProductVariation variation = new ProductVariation
                {
                    ProductId = product.Id,
                    Sku = request.Sku,
                    Weight = request.Weight,
                    Active = request.Active,
                    Options = MakeOptions(request.Options)
                };
                db.ProductVariations.Add(variation);
                db.SaveChanges();
                return new CreateProductVariationResponse { ProductVariation = variation };
            }
        }

        public UpdateProductVariationResponse UpdateProductVariation(UpdateProductVariationRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<UpdateProductVariationRequest>(request, "UpdateProductVariationRequest");
            using (AcsContext db = new AcsContext())
            {
                ProductVariation variation = FindVariation(db, request.Id);
                // The shop comes from the variation's product and bounds the SKU check. If no
                // product row matches, FirstOrDefault yields 0.
                long shopId = db.Products.Where(p => p.Id == variation.ProductId).Select(p => p.ShopId).FirstOrDefault();
                // The variation's own id is excluded, so saving an unchanged SKU passes.
                CheckSkuIsFree(db, shopId, request.Sku, variation.Id);
                variation.Sku = request.Sku;
                variation.Weight = request.Weight;
                variation.Active = request.Active;
                // Null options keep the current ones. Any dictionary, empty included, replaces
                // them all.
                if (request.Options != null)
                {
                    // Clear acts on the options loaded by FindVariation's Include, which is why
                    // that Include is needed here.
                    variation.Options.Clear();
                    variation.Options.AddRange(MakeOptions(request.Options));
                }

                db.SaveChanges();
                return new UpdateProductVariationResponse { ProductVariation = variation };
            }
        }

        /// <summary>Deletes the variation with its options and prices.</summary>
        public DeleteProductVariationResponse DeleteProductVariation(DeleteProductVariationRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<DeleteProductVariationRequest>(request, "DeleteProductVariationRequest");
            using (AcsContext db = new AcsContext())
            {
                ProductVariation variation = FindVariation(db, request.Id);
                db.ProductVariations.Remove(variation);
                db.SaveChanges();
                return new DeleteProductVariationResponse();
            }
        }

        public GetProductVariationResponse GetProductVariation(GetProductVariationRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetProductVariationRequest>(request, "GetProductVariationRequest");
            using (AcsContext db = new AcsContext())
            {
                return new GetProductVariationResponse { ProductVariation = FindVariation(db, request.Id) };
            }
        }

        /// <summary>The variations of one product.</summary>
        public NewGetProductVariationResponse GetProductVariationNew(NewGetProductVariationsRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<NewGetProductVariationsRequest>(request, "NewGetProductVariationsRequest");
            using (AcsContext db = new AcsContext())
            {
                // The product is checked first, so an unknown product gives ProductNotFound rather
                // than an empty list.
                if (!db.Products.Any(p => p.Id == request.ProductId))
                {
                    throw FaultsAssembler.MakeProductVariationsFaultException(ProductVariationsFault.FaultDetail.ProductNotFound);
                }

                List<ProductVariation> variations = db.ProductVariations.Include(v => v.Options)
                    .Where(v => v.ProductId == request.ProductId)
                    .OrderBy(v => v.Id)
                    .ToList();
                return new NewGetProductVariationResponse { ProductVariations = variations };
            }
        }

        /// <summary>The variations of all products of a shop.</summary>
        public GetProductVariationsResponse GetProductVariations(GetProductVariationsRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetProductVariationsRequest>(request, "GetProductVariationsRequest");
            using (AcsContext db = new AcsContext())
            {
                // The shop is matched through each variation's product, and an unknown shop gives
                // an empty list rather than a fault.
                List<ProductVariation> variations = db.ProductVariations.Include(v => v.Options)
                    .Where(v => db.Products.Any(p => p.Id == v.ProductId && p.ShopId == request.ShopId))
                    .OrderBy(v => v.Id)
                    .ToList();
                return new GetProductVariationsResponse { ProductVariations = variations };
            }
        }

        /// <summary>The variations of the products of a shop whose product type has the given name.</summary>
        public GetProductVariationByTypeNameResponse GetProductVariationByTypeName(GetProductVariationByTypeNameRequest request)
        {
            ValidationErrorsExtensions.ValidateRequest<GetProductVariationByTypeNameRequest>(request, "GetProductVariationByTypeNameRequest");
            using (AcsContext db = new AcsContext())
            {
                List<ProductVariation> variations = db.ProductVariations.Include(v => v.Options)
                    .Where(v => db.Products.Any(p => p.Id == v.ProductId && p.ShopId == request.ShopId
                        && db.ProductTypes.Any(t => t.Id == p.ProductTypeId && t.Name == request.TypeName)))
                    .OrderBy(v => v.Id)
                    .ToList();
                return new GetProductVariationByTypeNameResponse { ProductVariations = variations };
            }
        }

        private static ProductVariation FindVariation(AcsContext db, long id)
        {
            // Options are included so callers get them with the variation and the update can
            // replace them.
            ProductVariation variation = db.ProductVariations.Include(v => v.Options).FirstOrDefault(v => v.Id == id);
            if (variation == null)
            {
                throw FaultsAssembler.MakeProductVariationsFaultException(ProductVariationsFault.FaultDetail.ProductVariationNotFound);
            }

            return variation;
        }

        /// <summary>A SKU names one variation within a shop.</summary>
        private static void CheckSkuIsFree(AcsContext db, long shopId, string sku, long variationId)
        {
            // The shop test runs through the variation's product. For example, when variation 5
            // keeps SKU "A", its own row is skipped, and an "A" in another shop is not a clash.
            bool taken = db.ProductVariations.Any(v => v.Sku == sku && v.Id != variationId
                && db.Products.Any(p => p.Id == v.ProductId && p.ShopId == shopId));
            if (taken)
            {
                throw FaultsAssembler.MakeProductVariationsFaultException(ProductVariationsFault.FaultDetail.DuplicateSku);
            }
        }

        private static List<ProductVariationOption> MakeOptions(Dictionary<string, string> options)
        {
            List<ProductVariationOption> made = new List<ProductVariationOption>();
            if (options != null)
            {
                // Each dictionary entry becomes one option, with the key as the option name and
                // the value as its value, so option names are unique within one call.
                foreach (KeyValuePair<string, string> option in options)
                {
                    made.Add(new ProductVariationOption { Name = option.Key, Value = option.Value });
                }
            }

            return made;
        }
    }
}
