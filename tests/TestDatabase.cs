/*
 * Plays the part of a generated Room database for tests. Open builds a DatabaseConfiguration, lets
 * the caller adjust the instance, and calls Init. Init then asks CreateOpenHelper for a framework
 * open helper whose Steps callback creates the notes and tags tables and, on each open, hands the
 * connection to Room's state and invalidation tracker before running the configured callbacks.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using AndroidX.Room;
using AndroidX.Sqlite.Db;
using AndroidX.Sqlite.Db.Framework;
using Java.Lang;
using Java.Util.Concurrent;

/// <summary>What a generated database class does, for a table "notes" and a table "tags".</summary>
class TestDatabase : RoomDatabase
{
    /// <summary>
    /// A function, so the map is rebuilt each time RequiredTypeConverters is read, after setUp has
    /// had a chance to replace it.
    /// </summary>
    public Func<IDictionary<Class, IList<Class>>> Converters = () => new Dictionary<Class, IList<Class>> ();
    public ICollection<Class> Specs = new List<Class> ();
    /// <summary>
    /// Incremented by Steps.OnOpen on every open.
    /// </summary>
    public int Opened;

    /// <summary>
    /// A null name gives an unnamed database, and null lists become empty ones.
    /// </summary>
    public static TestDatabase Open (string? name = null, bool allowMainThread = true, IList<Callback>? callbacks = null,
        IList<Java.Lang.Object>? converters = null, Action<TestDatabase>? setUp = null)
    {
        var db = new TestDatabase ();
        // Must run before Init, because Init reads Converters and Specs.
        setUp?.Invoke (db);
        // One executor serves as both query and transaction executor. It runs work on the .NET
        // thread pool.
        var executor = new Executor ();
        db.Init (new DatabaseConfiguration (name, new MigrationContainer (), callbacks ?? new List<Callback> (), allowMainThread,
            JournalMode.Truncate, executor, executor, true, converters ?? new List<Java.Lang.Object> (), new List<AndroidX.Room.Migration.IAutoMigrationSpec> ()));
        return db;
    }

    /// <summary>
    /// Each read goes through the open helper's writable database, which opens it on first use.
    /// </summary>
    public ISupportSQLiteDatabase Db => OpenHelper.WritableDatabase;

    protected override ISupportSQLiteOpenHelper CreateOpenHelper (DatabaseConfiguration config) =>
        new FrameworkSQLiteOpenHelper (config.Name, new Steps (this));

    /// <summary>
    /// Observers may name only these two tables. The tracker tests expect any other name to be
    /// refused.
    /// </summary>
    protected override AndroidX.Room.InvalidationTracker CreateInvalidationTracker () => new AndroidX.Room.InvalidationTracker (this, "notes", "tags");

    protected override IDictionary<Class, IList<Class>> RequiredTypeConverters => Converters ();

    public override ICollection<Class> RequiredAutoMigrationSpecs => Specs;

    /// <summary>
    /// Both deletes share one transaction, and EndTransaction sits in finally, so a failed delete
    /// leaves both tables as they were.
    /// </summary>
    public override void ClearAllTables ()
    {
        BeginTransaction ();
        try {
            Db.ExecSQL ("DELETE FROM notes");
            Db.ExecSQL ("DELETE FROM tags");
            SetTransactionSuccessful ();
        } finally {
            EndTransaction ();
        }
    }

    /// <summary>
    /// The schema is version 1, and OnUpgrade does nothing.
    /// </summary>
    sealed class Steps (TestDatabase owner) : SupportSQLiteOpenHelperCallback (1)
    {
        public override void OnCreate (ISupportSQLiteDatabase db)
        {
            db.ExecSQL ("CREATE TABLE notes (id INTEGER PRIMARY KEY, text TEXT NOT NULL)");
            db.ExecSQL ("CREATE TABLE tags (name TEXT PRIMARY KEY)");
            // Room's own callbacks run after the tables exist, so they see the finished schema.
            foreach (Callback callback in owner.MCallbacks)
                callback.OnCreate (db);
        }

        public override void OnUpgrade (ISupportSQLiteDatabase db, int oldVersion, int newVersion) { }

        public override void OnOpen (ISupportSQLiteDatabase db)
        {
            owner.Opened++;
            // Storing the connection and starting the invalidation tracker come before the
            // callbacks, so Room's state is ready when they run.
            owner.MDatabase = db;
            owner.InternalInitInvalidationTracker (db);
            foreach (Callback callback in owner.MCallbacks)
                callback.OnOpen (db);
        }
    }

    public sealed class Executor : Java.Lang.Object, IExecutor
    {
        public void Execute (IRunnable command) => ThreadPool.QueueUserWorkItem (_ => command.Run ());
    }
}
