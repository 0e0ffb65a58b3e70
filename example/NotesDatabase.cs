/*
 * A hand-built Room database over two tables whose schema follows the version number passed in.
 * The notes table gets a created column from version 2 and a pinned column from version 4, and the
 * tags table exists from version 3. CreateOpenHelper copies the migration settings out of the
 * configuration and gives the open helper a Steps callback. When the file is first opened, Steps
 * creates the tables, or runs a migration path, or drops and recreates them. It then hands the
 * connection to the base class and tells the registered callbacks. The smaller classes are a
 * single-statement migration, a date converter, printing callbacks and observer, and wrappers that
 * let .NET delegates and the thread pool act as Java runnables, callables and executors.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using AndroidX.Room;
using AndroidX.Sqlite.Db;
using AndroidX.Sqlite.Db.Framework;
using Java.Lang;
using Java.Util.Concurrent;
using Migration = AndroidX.Room.Migration.Migration;

/// <summary>The caller's part: what a generated database class does for the tables notes and tags.</summary>
class NotesDatabase (int version, RoomDatabase.PrepackagedDatabaseCallback? prepackaged = null) : RoomDatabase
{
    /// <summary>
    /// Both are filled only by CreateOpenHelper and read by Steps.OnUpgrade. An upgrade can only
    /// happen through the helper that method returns, so they are always set by then.
    /// </summary>
    bool requireMigration;
    MigrationContainer? migrations;

    public int Version => version;

    public MigrationContainer? Migrations => migrations;

    PrepackagedDatabaseCallback? Prepackaged => prepackaged;

    /// <summary>
    /// Each read goes through the open helper; the first one opens the file, runs Steps' OnCreate
    /// or OnUpgrade as needed, then OnOpen.
    /// </summary>
    public ISupportSQLiteDatabase Db => OpenHelper.WritableDatabase;

    public IDictionary<Class, AndroidX.Room.Migration.IAutoMigrationSpec> Specs => AutoMigrationSpecs;

    protected override ISupportSQLiteOpenHelper CreateOpenHelper (DatabaseConfiguration config)
    {
        requireMigration = config.RequireMigration;
        migrations = config.MigrationContainer;
        // existed is computed before the helper is made, so it records whether the file was on
        // disk before this open: true for the copied file, false for a new one. A null name gives
        // an in-memory database and so false.
        return new FrameworkSQLiteOpenHelper (config.Name, new Steps (this, config.Name != null && File.Exists (config.Name)));
    }

    /// <summary>
    /// Only tables that exist at this version are tracked: versions 1 and 2 have no tags table, so
    /// only notes is listed.
    /// </summary>
    protected override AndroidX.Room.InvalidationTracker CreateInvalidationTracker () =>
        new AndroidX.Room.InvalidationTracker (this, version >= 3 ? new [] { "notes", "tags" } : new [] { "notes" });

    protected override IDictionary<Class, IList<Class>> RequiredTypeConverters =>
        new Dictionary<Class, IList<Class>> { [Class.FromType (typeof (NotesDatabase))] = new List<Class> { Class.FromType (typeof (DateConverter)) } };

    /// <summary>
    /// PinSpec must be among the configuration's auto-migration specs; GetAutoMigrations below
    /// ignores the map it is given.
    /// </summary>
    public override ICollection<Class> RequiredAutoMigrationSpecs => new List<Class> { Class.FromType (typeof (PinSpec)) };

    /// <summary>
    /// Adds the same pinned column that CreateTables writes for version 4, so a file moved from 3
    /// to 4 ends with the same notes columns as one created at 4.
    /// </summary>
    public override IList<Migration> GetAutoMigrations (IDictionary<Class, AndroidX.Room.Migration.IAutoMigrationSpec> specs) =>
        new List<Migration> { new Sql (3, 4, "ALTER TABLE notes ADD COLUMN pinned INTEGER NOT NULL DEFAULT 0") };

    public override void ClearAllTables ()
    {
        // Both deletes share one transaction; if either throws, EndTransaction runs without
        // SetTransactionSuccessful and nothing is removed. Tags is skipped below version 3, where
        // a DELETE on the missing table would fail.
        BeginTransaction ();
        try {
            Db.ExecSQL ("DELETE FROM notes");
            if (version >= 3)
                Db.ExecSQL ("DELETE FROM tags");
            SetTransactionSuccessful ();
        } finally {
            EndTransaction ();
        }
    }

    /// <summary>
    /// Example: version 2 gives "CREATE TABLE notes (id INTEGER PRIMARY KEY, text TEXT NOT NULL,
    /// created INTEGER NOT NULL DEFAULT 0)" and no tags table; version 4 adds pinned and creates
    /// tags as well.
    /// </summary>
    static void CreateTables (ISupportSQLiteDatabase db, int version)
    {
        db.ExecSQL ("CREATE TABLE notes (id INTEGER PRIMARY KEY, text TEXT NOT NULL" + (version >= 2 ? ", created INTEGER NOT NULL DEFAULT 0" : "")
            + (version >= 4 ? ", pinned INTEGER NOT NULL DEFAULT 0" : "") + ")");
        if (version >= 3)
            db.ExecSQL ("CREATE TABLE tags (note_id INTEGER NOT NULL, name TEXT NOT NULL)");
    }

    /// <summary>
    /// The base callback gets the owner's version, the number the helper compares with the file's
    /// stored version to choose OnCreate or OnUpgrade.
    /// </summary>
    sealed class Steps (NotesDatabase owner, bool existed) : SupportSQLiteOpenHelperCallback (owner.Version)
    {
        public override void OnCreate (ISupportSQLiteDatabase db)
        {
            CreateTables (db, owner.Version);
            foreach (Callback callback in owner.MCallbacks)
                callback.OnCreate (db);
        }

        public override void OnUpgrade (ISupportSQLiteDatabase db, int oldVersion, int newVersion)
        {
            // With the example's container of 1-2 and 2-3, an upgrade from 1 to 3 gets those two
            // steps in that order. A null result means no chain of migrations reaches newVersion.
            var path = owner.migrations?.FindMigrationPath (oldVersion, newVersion);
            if (path != null) {
                foreach (var migration in path)
                    migration.Migrate (db);
                return;
            }
            // Throwing here happens before anything is dropped, so the file keeps its data.
            // Otherwise the callbacks hear of the destructive migration first, then both tables
            // are dropped and rebuilt at newVersion with no rows.
            if (owner.requireMigration)
                throw new IllegalStateException ($"A migration from {oldVersion} to {newVersion} was required but not found.");
            foreach (Callback callback in owner.MCallbacks)
                callback.OnDestructiveMigration (db);
            db.ExecSQL ("DROP TABLE IF EXISTS notes");
            db.ExecSQL ("DROP TABLE IF EXISTS tags");
            CreateTables (db, newVersion);
        }

        public override void OnOpen (ISupportSQLiteDatabase db)
        {
            // The prepackaged callback runs only for a file that existed before this open, and it
            // runs before the base class or any Room callback gets the connection.
            if (existed && owner.Prepackaged != null)
                owner.Prepackaged.OnOpenPrepackagedDatabase (db);
            // Stored before the tracker setup and the callbacks below, so that they see this open
            // connection.
            owner.MDatabase = db;
            owner.InternalInitInvalidationTracker (db);
            foreach (Callback callback in owner.MCallbacks)
                callback.OnOpen (db);
        }
    }
}

/// <summary>A migration of one SQL statement.</summary>
sealed class Sql (int start, int end, string sql) : Migration (start, end)
{
    public override void Migrate (ISupportSQLiteDatabase database)
    {
        Console.WriteLine ($"  migrating {StartVersion} -> {EndVersion}: {sql}");
        database.ExecSQL (sql);
    }
}

/// <summary>Turns the stored seconds of a note's creation into text.</summary>
sealed class DateConverter : Java.Lang.Object
{
    /// <summary>
    /// FromUnixTimeSeconds yields a UTC offset, so the day printed is the UTC day: 0 and 86399
    /// print the same day, and 86400 prints the next.
    /// </summary>
    public string ToText (long seconds) => DateTimeOffset.FromUnixTimeSeconds (seconds).ToString ("yyyy-MM-dd");
}

sealed class PinSpec : Java.Lang.Object, AndroidX.Room.Migration.IAutoMigrationSpec { }

sealed class Printer : RoomDatabase.Callback
{
    public override void OnCreate (ISupportSQLiteDatabase db) => Console.WriteLine ("  callback: created");
    public override void OnOpen (ISupportSQLiteDatabase db) => Console.WriteLine ($"  callback: opened at version {db.Version}");
    public override void OnDestructiveMigration (ISupportSQLiteDatabase db) => Console.WriteLine ("  callback: destructive migration");
}

sealed class CopyNotice : RoomDatabase.PrepackagedDatabaseCallback
{
    /// <summary>
    /// Counts the rows with a compiled statement on the raw connection, before Room's own OnOpen
    /// callbacks run.
    /// </summary>
    public override void OnOpenPrepackagedDatabase (ISupportSQLiteDatabase db) =>
        Console.WriteLine ($"  prepackaged copy opened with {db.CompileStatement ("SELECT count(*) FROM notes").SimpleQueryForLong ()} notes");
}

/// <summary>
/// Queues each invalidation as a line in Heard, so a test thread can wait for notices that may come
/// from an executor thread.
/// </summary>
sealed class Printing (string name, params string [] tables) : AndroidX.Room.InvalidationTracker.Observer (tables)
{
    public readonly System.Collections.Concurrent.BlockingCollection<string> Heard = new ();

    /// <summary>
    /// Example: "notes observer" told of {"notes"} queues "notes observer heard notes".
    /// </summary>
    public override void OnInvalidated (ICollection<string?>? tables) => Heard.Add (name + " heard " + string.Join (", ", tables!));

    /// <summary>
    /// Waits at most five seconds, so a notice that never comes yields "... heard nothing" instead
    /// of blocking the run.
    /// </summary>
    public string Next () => Heard.TryTake (out var line, TimeSpan.FromSeconds (5)) ? line : name + " heard nothing";
}

sealed class PoolExecutor : Java.Lang.Object, IExecutor
{
    /// <summary>
    /// Each command runs on a .NET thread-pool thread, with no order kept between commands; the
    /// example uses this one instance as both the query and the transaction executor.
    /// </summary>
    public void Execute (IRunnable command) => ThreadPool.QueueUserWorkItem (_ => command.Run ());
}

sealed class Runnable (System.Action action) : Java.Lang.Object, IRunnable
{
    public void Run () => action ();
}

sealed class Callable (Func<Java.Lang.Object> call) : Java.Lang.Object, ICallable
{
    public Java.Lang.Object Call () => call ();
}
