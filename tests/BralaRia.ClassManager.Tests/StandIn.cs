using System.Configuration;
using System.Data.SqlClient;
using System.Threading;
using Xunit;

namespace BralaRia.ClassManager.Tests
{
    /// <summary>Starts the SQL Server stand-in once, on the port of the configured connection string.</summary>
    public class StandIn
    {
        public const string Instance = "ralnedexWAP_Check";
        static long site;

        public StandIn()
        {
            var builder = new SqlConnectionStringBuilder(ConfigurationManager.ConnectionStrings[Instance].ConnectionString);
            // DataSource must read "host,port"; without a comma, index 1 throws.
            SqlServerStandIn.Program.Start(int.Parse(builder.DataSource.Split(',')[1]), "wap_weixin.sql");
        }

        /// <summary>A site id of its own for each test, so that tests do not see each other's rows.</summary>
        public static long NewSite()
        {
            // Interlocked keeps ids distinct even when tests run in parallel; the first is 1.
            return Interlocked.Increment(ref site);
        }
    }

    [CollectionDefinition("stand-in")]
    public class StandInCollection : ICollectionFixture<StandIn>
    {
    }
}
