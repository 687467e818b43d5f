[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Telravex.Acs.Services.Tests
{
    using System;
    using System.IO;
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
    }
}
