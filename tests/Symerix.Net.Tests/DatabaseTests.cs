/*
 * Checks the data layer's conversions: MiUserProvider.Insert against a reset database, and the
 * extensions that turn reader records into MiUser and MiLog rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Symerix.Net.Database;
using Symerix.Net.Engine;
using Xunit;

namespace Symerix.Net.Tests
{
    public class DatabaseTests
    {
        static MiUser User(string cardNo)
        {
            return new MiUser { CardNo = cardNo, Caption = cardNo, Address = "", CreationDate = DateTime.Now };
        }

        [Fact]
        public void InsertStoresOnlyNewCardsAndReturnsTheLastNewKey()
        {
            Db.Reset(new[] { new[] { "00000001", "张三" } });
            var provider = new MiUserProvider();

            // The seeded 00000001 and the repeated 00000002 should be skipped, so two rows are
            // stored and the key returned is that of 00000003. Inserting only known cards returns
            // 0.
            int key = provider.Insert(new List<MiUser> { User("00000001"), User("00000002"), User("00000002"), User("00000003") });

            List<MiUser> stored = provider.GetAll("where CardNo <> @CardNo", new { CardNo = "00000001" });
            Assert.Equal(new[] { "00000002", "00000003" }, stored.Select(u => u.CardNo));
            Assert.Equal(stored.Single(u => u.CardNo == "00000003").ID, key);
            Assert.Equal(0, provider.Insert(new List<MiUser> { User("00000001") }));
        }

        [Fact]
        public void ReaderRecordsBecomeEntities()
        {
            var created = new DateTime(2024, 3, 5);
            // Expects the card bytes in upper-case hex, the caption as the card plus a dash and
            // series 3, and the given creation date.
            var users = new List<UserQueryStruct> { new UserQueryStruct { CardNo = new byte[] { 0x0A, 0x1B, 0xc2, 0xff } } }.ToMiUsers(3, created);
            Assert.Equal("0A1BC2FF", users.Single().CardNo);
            Assert.Equal("0A1BC2FF-3", users.Single().Caption);
            Assert.Equal(created, users.Single().CreationDate);

            // Trigger bytes 24,3,5,9,7,2 should become 2024-3-5 9:7:2: the year is counted from
            // 2000 and nothing is zero-padded.
            var log = new List<SyncLogStruct> { new SyncLogStruct { CardNo = new byte[] { 0xab, 0x01 }, Trigger = new byte[] { 24, 3, 5, 9, 7, 2 }, State = 1 } }.ToMiLogs(7).Single();
            Assert.Equal("AB01", log.CardNo);
            Assert.Equal(7, log.Series);
            Assert.Equal("2024-3-5 9:7:2", log.TriggerTime);
            Assert.Equal(1, log.State);
        }
    }
}
