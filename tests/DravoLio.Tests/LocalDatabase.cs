using System;
using Xunit;

namespace DravoLio.Tests
{
    /// <summary>
    /// The local database (DravoLioTest on the SQL Server stand-in, which test.sh starts afresh) made by
    /// the program's own start routine, eDAL.SchemaSetup.Run().
    /// </summary>
    public class LocalDatabase
    {
        public LocalDatabase()
        {
            eDAL.SchemaSetup.Run();
        }
    }

    [CollectionDefinition("db")]
    public class DatabaseCollection : ICollectionFixture<LocalDatabase> { }
}
