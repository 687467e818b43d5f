[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Telravex.Acs.Services.Tests
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Net;
    using netDumbster.smtp;
    using Telravex.Acs.Dal;

    /// <summary>Points the services at a fresh SQLite file for each test and removes it afterwards.</summary>
    public abstract class TestDatabase : IDisposable
    {
        private readonly string path = Path.Combine(Path.GetTempPath(), "acs-test-" + Guid.NewGuid().ToString("N") + ".db");

        protected TestDatabase()
        {
            AcsContext.ConnectionString = "Data Source=" + path + ";Pooling=False";
        }

        public void Dispose()
        {
            File.Delete(path);
        }

        /// <summary>Inserts rows that no accessor operation creates.</summary>
        protected static T Insert<T>(T entity) where T : class
        {
            using (AcsContext db = new AcsContext())
            {
                db.Add(entity);
                db.SaveChanges();
            }

            return entity;
        }

        /// <summary>Starts an SMTP server on a free loopback port and points the shop's mail settings, and any others given, at it.</summary>
        protected static SimpleSmtpServer Smtp(long shopId, params string[] settings)
        {
            SimpleSmtpServer smtp = Configuration.Configure().WithAddress(IPAddress.Loopback).WithRandomPort().Build();
            string[] all = new[] { "SmtpAddress", "localhost", "SmtpPort", smtp.Configuration.Port.ToString(), "MailFrom", "s@n.test", "WarehouseEmail", "w@n.test" }.Concat(settings).ToArray();
            for (int i = 0; i < all.Length; i += 2)
            {
                Insert(new ShopConfiguration { ShopId = shopId, Key = all[i], Value = all[i + 1] });
            }

            return smtp;
        }
    }
}
