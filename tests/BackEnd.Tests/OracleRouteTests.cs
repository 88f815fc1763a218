using System.Data.Common;
using AutoMate.Utilities.Database;
using Xunit;

namespace BackEnd.Tests
{
    /// <summary>
    /// No Oracle Database server runs here: the route is followed as far as the server, whose
    /// absence must reach the caller.
    /// </summary>
    public class OracleRouteTests
    {
        [Fact]
        public void AnUnreachableServer_ReachesTheCaller()
        {
            string unreachable = $"User Id=system;Password=any;Data Source=127.0.0.1:{Schema.ClosedPort()}/FREEPDB1;Connection Timeout=3";
            Assert.ThrowsAny<DbException>(() => DatabaseManager.CreateTablesViaODP(unreachable));
            Assert.ThrowsAny<DbException>(() => DatabaseManager.ClearTablesViaODP(unreachable));
            Assert.ThrowsAny<DbException>(() => DatabaseManager.DropTablesViaODP(unreachable));
        }
    }
}
