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

        private static readonly HashSet<string> Created = new HashSet<string>();

        public AcsContext()
        {
            lock (Created)
            {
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

        // Departments and manufacturers
        public DbSet<Department> Departments { get; set; }

        public DbSet<Manufacturer> Manufacturers { get; set; }

        // Products and product types
        public DbSet<Product> Products { get; set; }

        public DbSet<ProductType> ProductTypes { get; set; }

        // Product variations and prices
        public DbSet<ProductVariation> ProductVariations { get; set; }

        public DbSet<ProductPrice> ProductPrices { get; set; }

        public DbSet<PriceTier> PriceTiers { get; set; }

        // Orders
        public DbSet<Order> Orders { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            optionsBuilder.UseSqlite(ConnectionString);
        }

        protected override void OnModelCreating(ModelBuilder modelBuilder)
        {
            // Shops, currencies and locales
            modelBuilder.Entity<Currency>().HasIndex(c => c.Code).IsUnique();

            // Departments and manufacturers

            // Products and product types

            // Product variations and prices
            modelBuilder.Entity<ProductPrice>().HasOne<ProductVariation>().WithMany().HasForeignKey(p => p.ProductVariationId);
            modelBuilder.Entity<ProductPrice>().HasIndex(p => new { p.ProductVariationId, p.CurrencyId }).IsUnique();
            modelBuilder.Entity<PriceTier>().HasIndex(t => new { t.ShopId, t.MinimumQuantity }).IsUnique();
        }
    }
}
