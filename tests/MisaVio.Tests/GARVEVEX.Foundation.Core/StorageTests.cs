/*
 * Tests for the storage services that Resolver hands out: the key-value store, an SQLite database
 * service for a Note table, its transaction guard, the file service's zip packing, and the app's
 * Android log store purge. The tests share the "FoundationCore" collection, and some of them work
 * on databases and files that other tests or earlier runs may already have written to. For that
 * reason they clear tables first or filter by a unique key.
 */
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading.Tasks;
using GARVEVEX.Foundation.Core.Interfaces;
using GARVEVEX.Foundation.Core.Models;
using GARVEVEX.Foundation.Core.Services;
using GARVEVEX.Foundation.Core.UnityExt;
using SQLite;
using Xunit;

namespace MisaVio.Tests.FoundationCore
{
    /// <summary>
    /// The table is named "Note", which is the name the raw SQL query below uses.
    /// </summary>
    [Table("Note")]
    public class Note : EntityBase
    {
        public string OwnerId { get; set; }
        public string Text { get; set; }
    }

    public class NoteDatabase : SQLiteDatabaseService
    {
        /// <summary>
        /// Supplies Note as the only table type of this database service.
        /// </summary>
        public override List<System.Type> GetTables() => new List<System.Type> { typeof(Note) };
    }

    public class Setting
    {
        public string Printer { get; set; }
        public int Copies { get; set; }
    }

    [Collection("FoundationCore")]
    public class StorageTests
    {
        [Fact]
        public void KeyValueStoreKeepsStringsBoolsAndEntitiesInTheAppDatabase()
        {
            Resolver.RegisterSingleton<IKeyValueStoreService, KeyValueStoreService>();
            var store = Resolver.Resolve<IKeyValueStoreService>();
            store.SaveString("user", "ann");
            // The second save under "user" replaces the first, so GetString reads back "bob".
            store.SaveString("user", "bob");
            store.SaveBool("sound", true);
            // SaveEntity takes no key, and GetEntity<Setting> reads the value back by its type
            // alone.
            store.SaveEntity(new Setting { Printer = "P1", Copies = 2 });

            Assert.Equal("bob", store.GetString("user"));
            Assert.True(store.GetBool("sound"));
            Assert.Equal(2, store.GetEntity<Setting>().Copies);
            store.Remove("user");
            // A removed key reads back as null rather than throwing.
            Assert.Null(store.GetString("user"));
            Assert.True(File.Exists(Path.Combine(CoreHost.Root, "private", "CoreTest.db")));
        }

        [Fact]
        public void DatabaseServiceInsertsQueriesAndDeletesEntities()
        {
            Resolver.RegisterSingleton<IDatabaseService, NoteDatabase>();
            var db = Resolver.Resolve<IDatabaseService>();
            // Clears any Note rows already present, so the final DeleteAll count is exactly the
            // two inserted here.
            db.DeleteAll<Note>();
            var first = new Note { OwnerId = "o1", Text = "first" };
            Assert.True(db.InsertItems(new[] { first, new Note { OwnerId = "o2", Text = "second" } }));

            Assert.Equal("first", db.GetItem<Note>(first.Id).Text);
            Assert.Equal("second", db.SelectObjByOwnerId<Note>("o2").Text);
            Assert.Single(db.Query<Note>("SELECT * FROM Note WHERE Text = ?", "first"));
            Assert.Equal(2, db.DeleteAll<Note>());
        }

        [Fact]
        public void ATransactionThatCannotStartLeavesTheDatabaseToOtherCallers()
        {
            var db = new NoteDatabase();
            db.BeginTransaction();
            // A second BeginTransaction on the same service throws while the first is open, and
            // Rollback then ends the first.
            Assert.Throws<System.InvalidOperationException>(() => db.BeginTransaction());
            db.Rollback();

            // Runs DeleteAll on another thread and waits up to 5 seconds. Wait returns false on
            // timeout, so the test fails if the rejected BeginTransaction left the database held.
            Assert.True(Task.Run(() => db.DeleteAll<Note>()).Wait(5000));
        }

        [Fact]
        public void FileServiceWritesReadsAndPacksFiles()
        {
            var files = Resolver.Resolve<IFileService>();
            string folder = files.GetPublicPath("docs");
            string file = Path.Combine(folder, "a.txt");
            files.WriteAllText(file, "alpha");
            Assert.Equal("alpha", files.ReadAllText(file));

            string zip = Path.Combine(files.GetPublicPath(), "docs.zip");
            files.PackFiles(zip, new List<string> { file });
            using (var archive = ZipFile.OpenRead(zip))
            {
                // The entry name keeps the parent folder, "docs/a.txt", and not just the file
                // name.
                Assert.Equal("docs/a.txt", archive.Entries.Single().FullName);
            }
        }

        /// <summary>The app's own log store on the device (LogEvent in databases/MisaVio.db of the host's data folder).</summary>
        [Fact]
        public void LogPurgeDeletesOnlyEventsOlderThanItsDays()
        {
            var logStore = new global::MisaVio.Droid.Services.SQLiteDatabaseService();
            // A source unique to this run keeps rows from other runs out of the query below.
            string source = "purge-" + System.Guid.NewGuid().ToString("N");
            logStore.InsertLogEvent(new global::MisaVio.DBModels.LogEvent { EventTime = System.DateTime.Now.AddDays(-10), Source = source, Message = "old" });
            logStore.InsertLogEvent(new global::MisaVio.DBModels.LogEvent { EventTime = System.DateTime.Now, Source = source, Message = "today" });
            // With 7 days, the event dated 10 days back is older than the limit and is deleted,
            // while today's event stays.
            logStore.PurgeLogEventDays = 7;
            logStore.DeleteOldLogEventRecords();

            // Reads the table directly through the Android database helper, not through the
            // service, and selects only Message for this run's rows.
            var cursor = new global::MisaVio.Droid.SQLiteDatabaseHelper(global::Android.App.Application.Context).ReadableDatabase.Query("LogEvent", new[] { "Message" }, "Source = ?", new[] { source }, null, null, null);
            var kept = new List<string>();
            while (cursor.MoveToNext())
                kept.Add(cursor.GetString(0));
            Assert.Equal(new[] { "today" }, kept);
        }
    }
}
