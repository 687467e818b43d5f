/*
 * Maps the entity classes onto a SQLite database through EF Core and builds the schema on first
 * use. Each context reads the static connection string in OnConfiguring. The constructor creates
 * the database once per distinct connection string in the process, tracked in a shared set under a
 * lock. OnModelCreating adds unique indexes, two foreign keys without navigation properties, and
 * fixed seed rows for lookup tables.
 */
namespace Telravex.Acs.Dal
{
    using System;
    using System.Collections.Generic;
    using Microsoft.EntityFrameworkCore;

    /// <summary>The data store of the entity services: EF Core on SQLite.</summary>
    public class AcsContext : DbContext
    {
        /// <summary>The connection string: ACS_CONNECTION_STRING, else a file acs.db.</summary>
        public static string ConnectionString = Environment.GetEnvironmentVariable("ACS_CONNECTION_STRING") ?? "Data Source=acs.db";

        /// <summary>
        /// Connection strings for which this process has already run EnsureCreated; static, so
        /// every context instance shares it and it outlives them.
        /// </summary>
        private static readonly HashSet<string> Created = new HashSet<string>();

        /// <summary>
        /// Each new context makes sure its database exists, so callers need no separate setup step.
        /// EnsureCreated builds the schema and seed data when the database has no tables yet. It
        /// leaves a database that already has tables unchanged, even if they differ from the model.
        /// </summary>
        public AcsContext()
        {
            // HashSet is not safe for concurrent writes, so contexts built on several threads at
            // once take this lock; a second thread also waits here until the first has finished
            // creating the database.
            lock (Created)
            {
                // Add returns true only the first time a string is seen, so later contexts with
                // that string skip the check. If ConnectionString is changed at run time, the
                // first context using the new value creates that database too.
                if (Created.Add(ConnectionString))
                {
                    Database.EnsureCreated();
                }
            }
        }

        // Shops, currencies and locales
        public DbSet<Currency> Currencies { get; set; }

        public DbSet<Shop> Shops { get; set; }

        public DbSet<Locale> Locales { get; set; }

        public DbSet<ShopLocale> ShopLocales { get; set; }

        public DbSet<ShopConfiguration> ShopConfigurations { get; set; }

        public DbSet<ShopActivity> ShopActivities { get; set; }

        // Departments and manufacturers
        public DbSet<Department> Departments { get; set; }

        public DbSet<Manufacturer> Manufacturers { get; set; }

        public DbSet<DepartmentTranslation> DepartmentTranslations { get; set; }

        public DbSet<Image> Images { get; set; }

        public DbSet<ManufacturerDiscount> ManufacturerDiscounts { get; set; }

        // Products and product types
        public DbSet<Product> Products { get; set; }

        public DbSet<ProductType> ProductTypes { get; set; }

        public DbSet<ProductTranslation> ProductTranslations { get; set; }

        public DbSet<ProductDepartment> ProductDepartments { get; set; }

        public DbSet<ProductRelation> ProductRelations { get; set; }

        public DbSet<ProductGroupMember> ProductGroupMembers { get; set; }

        public DbSet<ProductImage> ProductImages { get; set; }

        public DbSet<ProductDigitalDownload> ProductDigitalDownloads { get; set; }

        public DbSet<ProductTypeAttribute> ProductTypeAttributes { get; set; }

        public DbSet<ProductTypingValue> ProductTypingValues { get; set; }

        public DbSet<Inventory> Inventories { get; set; }

        // Product variations and prices
        public DbSet<ProductVariation> ProductVariations { get; set; }

        public DbSet<ProductPrice> ProductPrices { get; set; }

        public DbSet<PriceTier> PriceTiers { get; set; }

        // Carriers, shipping methods and their prices
        public DbSet<Carrier> Carriers { get; set; }

        public DbSet<ShippingMethod> ShippingMethods { get; set; }

        public DbSet<ShippingMethodPrice> ShippingMethodPrices { get; set; }

        public DbSet<Shipment> Shipments { get; set; }

        public DbSet<ShipLabel> ShipLabels { get; set; }

        // Discounts, discount rules, promotions and gift certificates
        public DbSet<Discount> Discounts { get; set; }

        public DbSet<DiscountPrice> DiscountPrices { get; set; }

        public DbSet<PurchaseDiscount> PurchaseDiscounts { get; set; }

        public DbSet<DiscountRule> DiscountRules { get; set; }

        public DbSet<Promotion> Promotions { get; set; }

        public DbSet<PromotionPrice> PromotionPrices { get; set; }

        public DbSet<PromotionTarget> PromotionTargets { get; set; }

        public DbSet<GiftCertificate> GiftCertificates { get; set; }

        // Customers, contacts and customer groups
        public DbSet<Customer> Customers { get; set; }

        public DbSet<CustomerDiscount> CustomerDiscounts { get; set; }

        public DbSet<Contact> Contacts { get; set; }

        public DbSet<ContactSubscription> ContactSubscriptions { get; set; }

        public DbSet<CustomerGroup> CustomerGroups { get; set; }

        public DbSet<CustomerGroupMember> CustomerGroupMembers { get; set; }

        public DbSet<CustomerGroupProduct> CustomerGroupProducts { get; set; }

        public DbSet<CustomerGroupDepartment> CustomerGroupDepartments { get; set; }

        public DbSet<CustomerGroupDiscount> CustomerGroupDiscounts { get; set; }

        // Orders
        public DbSet<Order> Orders { get; set; }

        public DbSet<OrderStatus> OrderStatuses { get; set; }

        public DbSet<LineItemStatus> LineItemStatuses { get; set; }

        public DbSet<Payment> Payments { get; set; }

        public DbSet<PaymentStatus> PaymentStatuses { get; set; }

        public DbSet<TaxRate> TaxRates { get; set; }

        // Shopping carts, wish lists and gift registries
        public DbSet<ShoppingCart> ShoppingCarts { get; set; }

        public DbSet<LineItem> LineItems { get; set; }

        public DbSet<RecurringItem> RecurringItems { get; set; }

        public DbSet<WishList> WishLists { get; set; }

        public DbSet<WishListItem> WishListItems { get; set; }

        public DbSet<GiftRegistry> GiftRegistries { get; set; }

        public DbSet<GiftRegistryItem> GiftRegistryItems { get; set; }

        // Affiliates and their prices
        public DbSet<Affiliate> Affiliates { get; set; }

        public DbSet<AffiliatePrice> AffiliatePrices { get; set; }

        // Recurring profiles
        public DbSet<RecurringProfile> RecurringProfiles { get; set; }

        public DbSet<DurationModifier> DurationModifiers { get; set; }

        public DbSet<RecurringProfileProduct> RecurringProfileProducts { get; set; }

        // Recurring orders
        public DbSet<PaymentProfile> PaymentProfiles { get; set; }

        // Payment gateways and gift cards
        public DbSet<PaymentGateway> PaymentGateways { get; set; }

        public DbSet<GiftCard> GiftCards { get; set; }

        // Users, roles, secret questions and sitemaps
        public DbSet<User> Users { get; set; }

        public DbSet<Role> Roles { get; set; }

        public DbSet<UserRole> UserRoles { get; set; }

        public DbSet<CustomerProperty> CustomerProperties { get; set; }

        public DbSet<SecretQuestion> SecretQuestions { get; set; }

        public DbSet<Sitemap> Sitemaps { get; set; }

        public DbSet<SitemapRole> SitemapRoles { get; set; }

        // Shop reports, import schemas and page anchors
        public DbSet<ShopReport> ShopReports { get; set; }

        public DbSet<ImportSchema> ImportSchemas { get; set; }

        public DbSet<PageAnchor> PageAnchors { get; set; }

        /// <summary>
        /// Runs for each context instance, so it uses the current value of the static
        /// ConnectionString rather than the one read at startup.
        /// </summary>
        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            optionsBuilder.UseSqlite(ConnectionString);
        }

        /// <summary>
        /// EF Core builds this model once per context type and caches it, so these rules hold for
        /// every instance. The unique indexes make SaveChanges fail with a DbUpdateException when a
        /// second row repeats the key.
        /// </summary>
        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // Shops, currencies and locales
            modelBuilder.Entity<Currency>().HasIndex(c => c.Code).IsUnique();
            // Locale codes are unique, like the currency codes above. Under SQLite's default
            // binary comparison, codes that differ only in letter case count as different.
            modelBuilder.Entity<Locale>().HasIndex(l => l.Code).IsUnique();
            modelBuilder.Entity<Shop>().HasIndex(s => s.Name).IsUnique();

            // Departments and manufacturers
            modelBuilder.Entity<DepartmentTranslation>().HasIndex(t => new { t.DepartmentId, t.LocaleId }).IsUnique();

            // Products and product types
            modelBuilder.Entity<ProductTranslation>().HasIndex(t => new { t.ProductId, t.LocaleId }).IsUnique();
            modelBuilder.Entity<ProductDepartment>().HasIndex(d => new { d.ProductId, d.DepartmentId }).IsUnique();
            modelBuilder.Entity<ProductRelation>().HasIndex(r => new { r.ProductId, r.RelatedProductId }).IsUnique();
            // The index covers ProductId alone, so a product belongs to at most one product group.
            modelBuilder.Entity<ProductGroupMember>().HasIndex(m => m.ProductId).IsUnique();
            modelBuilder.Entity<ProductType>().HasIndex(t => new { t.ShopId, t.Name }).IsUnique();
            modelBuilder.Entity<ProductTypingValue>().HasIndex(v => new { v.ProductId, v.ProductTypeAttributeId }).IsUnique();
            // One inventory row per product variation, so its QuantityOnHand is the single stock
            // figure for that variation.
            modelBuilder.Entity<Inventory>().HasIndex(i => i.ProductVariationId).IsUnique();

            // Carriers, shipping methods and their prices
            modelBuilder.Entity<Carrier>().HasIndex(c => new { c.ShopId, c.Name }).IsUnique();
            // Declares the link from a price to its shipping method without navigation properties
            // on either class. This creates a foreign key to ShippingMethod without adding members
            // to the entities.
            modelBuilder.Entity<ShippingMethodPrice>().HasOne<ShippingMethod>().WithMany().HasForeignKey(p => p.ShippingMethodId);
            // At most one price per shipping method and currency code. This key uses the currency
            // code string, whereas product prices key on CurrencyId.
            modelBuilder.Entity<ShippingMethodPrice>().HasIndex(p => new { p.ShippingMethodId, p.CurrencyCode }).IsUnique();

            // Product variations and prices
            modelBuilder.Entity<ProductPrice>().HasOne<ProductVariation>().WithMany().HasForeignKey(p => p.ProductVariationId);
            // At most one price per variation and currency. Like the shipping method link, the
            // foreign key to ProductVariation above has no navigation properties.
            modelBuilder.Entity<ProductPrice>().HasIndex(p => new { p.ProductVariationId, p.CurrencyId }).IsUnique();
            // One tier per shop and minimum quantity; for example, a second tier starting at
            // quantity 10 in the same shop is rejected.
            modelBuilder.Entity<PriceTier>().HasIndex(t => new { t.ShopId, t.MinimumQuantity }).IsUnique();

            // Affiliates and their prices
            modelBuilder.Entity<Affiliate>().HasIndex(a => new { a.ShopId, a.Code }).IsUnique();

            // Recurring profiles
            modelBuilder.Entity<RecurringProfile>().HasIndex(p => new { p.ShopId, p.Name }).IsUnique();
            modelBuilder.Entity<RecurringProfileProduct>().HasIndex(l => new { l.RecurringProfileId, l.ProductId }).IsUnique();
            // Seeds the four duration units with fixed Ids 1 to 4, which EnsureCreated writes when
            // it creates the database. A database that already has tables gets no rows from later
            // changes here.
            modelBuilder.Entity<DurationModifier>().HasData(
                new DurationModifier { Id = 1, Name = "Day" },
                new DurationModifier { Id = 2, Name = "Week" },
                new DurationModifier { Id = 3, Name = "Month" },
                new DurationModifier { Id = 4, Name = "Year" });

            // Discounts, discount rules, promotions and gift certificates
            modelBuilder.Entity<PromotionPrice>().HasIndex(p => new { p.PromotionId, p.CurrencyId }).IsUnique();
            // A shop offers at most one certificate per currency and amount, so a second
            // certificate of amount 50 in the same currency and shop is rejected.
            modelBuilder.Entity<GiftCertificate>().HasIndex(g => new { g.ShopId, g.CurrencyId, g.Amount }).IsUnique();

            // Customers, contacts and customer groups
            modelBuilder.Entity<ContactSubscription>().HasIndex(s => new { s.ContactId, s.Name }).IsUnique();
            modelBuilder.Entity<CustomerGroupMember>().HasIndex(m => new { m.CustomerGroupId, m.CustomerId }).IsUnique();
            modelBuilder.Entity<CustomerGroupProduct>().HasIndex(l => new { l.CustomerGroupId, l.ProductId }).IsUnique();
            modelBuilder.Entity<CustomerGroupDepartment>().HasIndex(l => new { l.CustomerGroupId, l.DepartmentId }).IsUnique();

            // Orders
            modelBuilder.Entity<OrderStatus>().HasData(
                new OrderStatus { Id = 1, Name = "New" },
                new OrderStatus { Id = 2, Name = "Complete" },
                new OrderStatus { Id = 3, Name = "Rejected" },
                new OrderStatus { Id = 4, Name = "Shipped" });
            // Payment statuses Pending, Completed and Failed get Ids 1 to 3. These Ids are fixed
            // by the seed, not generated, so they match in every database created here.
            modelBuilder.Entity<PaymentStatus>().HasData(
                new PaymentStatus { Id = 1, Name = "Pending" },
                new PaymentStatus { Id = 2, Name = "Completed" },
                new PaymentStatus { Id = 3, Name = "Failed" });
            // Line item statuses have their own Ids 1 to 3, separate from order statuses: Id 2
            // means Shipped here but Complete for an order.
            modelBuilder.Entity<LineItemStatus>().HasData(
                new LineItemStatus { Id = 1, Name = "New" },
                new LineItemStatus { Id = 2, Name = "Shipped" },
                new LineItemStatus { Id = 3, Name = "Returned" });

            // Users, roles, secret questions and sitemaps
            modelBuilder.Entity<User>().HasIndex(u => u.UserName).IsUnique();
            modelBuilder.Entity<Role>().HasIndex(r => r.Name).IsUnique();
            // A role is granted to a given user at most once.
            modelBuilder.Entity<UserRole>().HasIndex(r => new { r.UserId, r.RoleId }).IsUnique();
            // Each sitemap and role pair is stored once. The import schemas seeded below give
            // Products and Customers the Ids 1 and 2, with column lists fixed when the database is
            // created.
            modelBuilder.Entity<SitemapRole>().HasIndex(r => new { r.SitemapId, r.RoleId }).IsUnique();

            // Shop reports, import schemas and page anchors
            modelBuilder.Entity<ImportSchema>().HasData(
                new ImportSchema { Id = 1, Type = "Products", Columns = "Name,Description,ModelNumber,Active" },
                new ImportSchema { Id = 2, Type = "Customers", Columns = "FirstName,LastName,Email,Company" });
        }
    }
}
