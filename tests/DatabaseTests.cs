/*
 * Exercises a hand-built Room database through its public members. Each test opens its own
 * TestDatabase and checks one area: lazy opening with create and open callbacks, bound and
 * cancellable queries, commit and rollback of plain and nested transactions, refusal of
 * main-thread use and of calls during a suspending transaction, and the converter and
 * auto-migration spec checks made when the database is initialised.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using AndroidX.Room;
using AndroidX.Sqlite.Db;
using Java.Lang;
using Xunit;

public class DatabaseTests
{
    /// <summary>
    /// Counts Room's create and open callbacks. One instance serves both runs of the first test, so
    /// its totals build up across reopenings.
    /// </summary>
    sealed class Counting : RoomDatabase.Callback
    {
        public int Created, Opened;
        public override void OnCreate (ISupportSQLiteDatabase db) => Created++;
        public override void OnOpen (ISupportSQLiteDatabase db) => Opened++;
    }

    /// <summary>
    /// Lets a .NET delegate be passed where Room takes a Java IRunnable, as RunInTransaction does.
    /// </summary>
    sealed class Body (System.Action action) : Java.Lang.Object, IRunnable
    {
        public void Run () => action ();
    }

    /// <summary>
    /// A callable that returns the notes row count, so the test can check that RunInTransaction
    /// hands back the callable's result.
    /// </summary>
    sealed class Count (TestDatabase db) : Java.Lang.Object, Java.Util.Concurrent.ICallable
    {
        public Java.Lang.Object Call () => db.Db.CompileStatement ("SELECT count(*) FROM notes").SimpleQueryForLong ();
    }

    /// <summary>
    /// Has no members; only its Class is used, as the converter type the database requires.
    /// </summary>
    sealed class DateConverter : Java.Lang.Object { }

    static long Rows (TestDatabase db) => db.Db.CompileStatement ("SELECT count(*) FROM notes").SimpleQueryForLong ();

    [Fact]
    public void OpensOnFirstUseAndClosesWithCallbacks ()
    {
        // A fresh file path, so the second run reopens a file the first run created and OnCreate
        // is not called again.
        string path = Path.Combine (Path.GetTempPath (), Guid.NewGuid () + ".db");
        try {
            var callback = new Counting ();
            for (int run = 1; run <= 2; run++) {
                var db = TestDatabase.Open (path, callbacks: new List<RoomDatabase.Callback> { callback });
                // Open does not touch the file. The first query opens it.
                Assert.False (db.IsOpen);
                Assert.Equal (0, db.Query ("SELECT * FROM notes", []).Count);
                Assert.True (db.IsOpen);
                Assert.Same (db.Db, db.OpenHelper.WritableDatabase);
                db.Close ();
                Assert.False (db.IsOpen);
                // Run 1 gives (1, 1) and run 2 gives (1, 2): the tables are created once, but
                // every reopening calls OnOpen.
                Assert.Equal ((1, run), (callback.Created, callback.Opened));
            }
        } finally {
            // Runs even when an assertion fails, so no database file is left behind.
            File.Delete (path);
        }
    }

    [Fact]
    public void QueriesReadBackBoundRows ()
    {
        var db = TestDatabase.Open ();
        var insert = db.CompileStatement ("INSERT INTO notes (text) VALUES (?)");
        insert.BindString (1, "milk");
        // The first row of an empty table gets row id 1.
        Assert.Equal (1, insert.ExecuteInsert ());
        db.Db.ExecSQL ("INSERT INTO notes (text) VALUES (?)", ["bread"]);

        // Every id is above 0, so both rows match, and ordering by id puts "milk" first.
        var cursor = db.Query ("SELECT text FROM notes WHERE id > ? ORDER BY id", [0]);
        Assert.True (cursor.MoveToNext ());
        Assert.Equal ("milk", cursor.GetString (cursor.GetColumnIndex ("text")));
        Assert.Equal (2, db.Query (new SimpleSQLiteQuery ("SELECT * FROM notes")).Count);
        // The signal is not cancelled, and only the "bread" row matches the bound argument.
        Assert.Equal (1, db.Query (new SimpleSQLiteQuery ("SELECT * FROM notes WHERE text = ?", ["bread"]), new Android.OS.CancellationSignal ()).Count);

        var cancelled = new Android.OS.CancellationSignal ();
        // A signal cancelled before the query makes Query throw instead of returning a cursor.
        cancelled.Cancel ();
        Assert.Throws<Android.OS.OperationCanceledException> (() => db.Query (new SimpleSQLiteQuery ("SELECT * FROM notes"), cancelled));

        var culture = CultureInfo.CurrentCulture;
        // German formatting uses a comma as the decimal separator. The assertions below expect 2.7
        // read as a long to give 2, and 1.5 read as a string to keep its dot, whatever the current
        // culture.
        CultureInfo.CurrentCulture = new CultureInfo ("de-DE");
        try {
            var reals = db.Query ("SELECT 2.7, 1.5", []);
            Assert.True (reals.MoveToFirst ());
            Assert.Equal ((2L, "1.5"), (reals.GetLong (0), reals.GetString (1)));
            Assert.Equal ((2L, "1.5"), (db.Db.CompileStatement ("SELECT 2.7").SimpleQueryForLong (), db.Db.CompileStatement ("SELECT 1.5").SimpleQueryForString ()));
        } finally {
            // Restores the culture so later tests are unaffected.
            CultureInfo.CurrentCulture = culture;
        }
    }

    [Fact]
    public void TransactionsCommitOrRollBack ()
    {
        var db = TestDatabase.Open ();
        db.RunInTransaction (new Body (() => db.Db.ExecSQL ("INSERT INTO notes (text) VALUES ('a')")));
        // The exception escapes RunInTransaction, and the 'b' insert is rolled back, so only 'a'
        // remains.
        Assert.Throws<InvalidOperationException> (() => db.RunInTransaction (new Body (() => {
            db.Db.ExecSQL ("INSERT INTO notes (text) VALUES ('b')");
            throw new InvalidOperationException ("stop");
        })));
        Assert.Equal (1, Rows (db));
        Assert.Equal (1L, (long) db.RunInTransaction (new Count (db)));

        // The inner EndTransaction runs without SetTransactionSuccessful. The test expects this to
        // sink the whole transaction: the outer level still marks success, yet 'c' is rolled back
        // and the count stays 1.
        db.BeginTransaction ();
        db.BeginTransaction ();
        db.Db.ExecSQL ("INSERT INTO notes (text) VALUES ('c')");
        db.EndTransaction ();
        db.SetTransactionSuccessful ();
        Assert.True (db.InTransaction ());
        db.EndTransaction ();
        Assert.False (db.InTransaction ());
        Assert.Equal (1, Rows (db));
    }

    [Fact]
    public void MainThreadAndSuspendingTransactionAreRefused ()
    {
        System.Exception? refused = null;
        var main = new Thread (() => {
            // Makes this thread Android's main looper thread, so a database opened with
            // allowMainThread false refuses the query. The exception is recorded here and checked
            // after Join.
            Android.OS.Looper.PrepareMainLooper ();
            var db = TestDatabase.Open (allowMainThread: false);
            refused = Record.Exception (() => db.Query ("SELECT 1", []));
        });
        main.Start ();
        main.Join ();
        Assert.IsType<IllegalStateException> (refused);

        var other = TestDatabase.Open ();
        // Any non-null id marks a suspending transaction as active, and CompileStatement then
        // throws. Clearing it lets the assertion below pass.
        other.SuspendingTransactionId.Set (1);
        Assert.Throws<IllegalStateException> (() => other.CompileStatement ("SELECT 1"));
        other.SuspendingTransactionId.Set (null);
        other.AssertNotSuspendingTransaction ();
    }

    [Fact]
    public void ConvertersAndSpecsAreCheckedAtInit ()
    {
        var owner = Class.FromType (typeof (TestDatabase));
        var needed = Class.FromType (typeof (DateConverter));
        // Declares that TestDatabase needs a DateConverter. Init reads this through
        // RequiredTypeConverters.
        Func<IDictionary<Class, IList<Class>>> converters = () => new Dictionary<Class, IList<Class>> { [owner] = new List<Class> { needed } };
        var converter = new DateConverter ();

        // setUp runs before Init, so the requirement is in place when Init checks it against the
        // supplied converter instances.
        var db = TestDatabase.Open (converters: new List<Java.Lang.Object> { converter }, setUp: d => d.Converters = converters);
        Assert.Same (converter, db.GetTypeConverter (needed));
        Assert.Empty (db.BackingFieldMap);
        Assert.Empty (db.GetAutoMigrations (new Dictionary<Class, AndroidX.Room.Migration.IAutoMigrationSpec> ()));

        // With no instance supplied, Init throws, and the message names the missing class.
        var missing = Assert.Throws<IllegalArgumentException> (() => TestDatabase.Open (setUp: d => d.Converters = converters));
        Assert.Contains (needed.Name, missing.Message);
        // A required auto-migration spec with none supplied also fails Init.
        Assert.Throws<IllegalArgumentException> (() => TestDatabase.Open (setUp: d => d.Specs = new List<Class> { needed }));
    }
}
