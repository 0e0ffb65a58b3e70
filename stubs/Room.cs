/*
 * Stand-in for the Java side of androidx.room behind the bindings: RoomDatabase with its
 * callbacks, journal modes and migration container, Migration, DatabaseConfiguration and
 * InvalidationTracker with its observers. Written from what the bindings call and what their
 * comments say; members keep their Java names so the bindings' keys find them. Overridable
 * members that Java code calls go through Vm.Call so managed overrides run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using AndroidX.Sqlite.Db;
using Java.Lang;
using Java.Util.Concurrent;

namespace JavaSide
{
    [JavaClass ("java/lang/Enum")]
    public class JEnum (string enumName, int enumOrdinal) : JObject
    {
        public string name () => enumName;
        public int ordinal () => enumOrdinal;
        public override string ToString () => enumName;
    }

    /// <summary>
    /// This stub resolves AUTOMATIC by whether the database has a name, whereas Room's resolve
    /// ignores the name and picks WRITE_AHEAD_LOGGING or TRUNCATE from the device, by its API level
    /// and whether it is a low-RAM device.
    /// </summary>
    [JavaClass ("androidx/room/RoomDatabase$JournalMode")]
    public sealed class JournalMode : JEnum
    {
        public static readonly JournalMode AUTOMATIC = new ("AUTOMATIC", 0);
        public static readonly JournalMode TRUNCATE = new ("TRUNCATE", 1);
        public static readonly JournalMode WRITE_AHEAD_LOGGING = new ("WRITE_AHEAD_LOGGING", 2);
        static readonly JournalMode [] all = [AUTOMATIC, TRUNCATE, WRITE_AHEAD_LOGGING];

        JournalMode (string name, int ordinal) : base (name, ordinal) { }

        /// <summary>
        /// A null name gives IllegalArgumentException in this stub, unlike a Java enum's valueOf,
        /// which throws NullPointerException for a null name.
        /// </summary>
        public static JournalMode valueOf (string? name) =>
            all.FirstOrDefault (m => m.name () == name) ?? throw new IllegalArgumentException ("No enum constant androidx.room.RoomDatabase.JournalMode." + name);

        public static object? [] values () => all.ToArray<object?> ();

        /// <summary>AUTOMATIC takes write-ahead logging where it can work: on a file, not in memory.</summary>
        internal JournalMode Resolve (string? databaseName) =>
            this != AUTOMATIC ? this : databaseName == null ? TRUNCATE : WRITE_AHEAD_LOGGING;
    }

    [JavaClass ("androidx/room/migration/Migration")]
    public class Migration : JObject
    {
        public int startVersion, endVersion;

        public void ctor (int startVersion, int endVersion)
        {
            this.startVersion = startVersion;
            this.endVersion = endVersion;
        }

        public virtual void migrate (object? database) => throw new AbstractMethodError ("androidx.room.migration.Migration.migrate");
    }

    [JavaClass ("androidx/room/RoomDatabase$MigrationContainer")]
    public class MigrationContainer : JObject
    {
        readonly SortedDictionary<int, SortedDictionary<int, Migration>> migrations = new ();

        [Sig ("([Landroidx/room/migration/Migration;)V")]
        public void addMigrations (object? [] migrations) => Add (migrations);

        [Sig ("(Ljava/util/List;)V")]
        public void addMigrations (List<object?> migrations) => Add (migrations);

        /// <summary>A later migration for the same start and end replaces the earlier one.</summary>
        void Add (IEnumerable<object?> items)
        {
            lock (migrations)
                foreach (Migration m in items.Cast<Migration> ()) {
                    if (!migrations.TryGetValue (m.startVersion, out var targets))
                        migrations [m.startVersion] = targets = new ();
                    targets [m.endVersion] = m;
                }
        }

        public bool contains (int startVersion, int endVersion)
        {
            lock (migrations)
                return migrations.TryGetValue (startVersion, out var targets) && targets.ContainsKey (endVersion);
        }

        /// <summary>
        /// The chain of migrations from start to end, upward or downward, taking at each step the
        /// one that jumps furthest without passing end; empty when start equals end, null when
        /// there is no chain.
        /// </summary>
        public List<object?>? findMigrationPath (int start, int end)
        {
            var path = new List<object?> ();
            bool upgrade = end > start;
            lock (migrations)
                for (int current = start; current != end;) {
                    if (!migrations.TryGetValue (current, out var targets))
                        return null;
                    var next = targets.Keys.Where (t => upgrade ? t > current && t <= end : t < current && t >= end).ToList ();
                    if (next.Count == 0)
                        return null;
                    current = upgrade ? next.Max () : next.Min ();
                    path.Add (targets [current]);
                }
            return path;
        }
    }

    [JavaClass ("androidx/room/DatabaseConfiguration")]
    public class DatabaseConfiguration : JObject
    {
        public string? name;
        public MigrationContainer? migrationContainer;
        public List<object?>? callbacks;
        public bool allowMainThreadQueries;
        public JournalMode journalMode = JournalMode.AUTOMATIC;
        public object? queryExecutor, transactionExecutor;
        public bool requireMigration;
        public List<object?> typeConverters = [], autoMigrationSpecs = [];

        public void ctor (string? name, MigrationContainer? migrationContainer, List<object?>? callbacks, bool allowMainThreadQueries,
            JournalMode? journalMode, object? queryExecutor, object? transactionExecutor, bool requireMigration,
            List<object?>? typeConverters, List<object?>? autoMigrationSpecs)
        {
            this.name = name;
            this.migrationContainer = migrationContainer;
            this.callbacks = callbacks;
            this.allowMainThreadQueries = allowMainThreadQueries;
            this.journalMode = journalMode ?? JournalMode.AUTOMATIC;
            this.queryExecutor = queryExecutor;
            this.transactionExecutor = transactionExecutor;
            this.requireMigration = requireMigration;
            this.typeConverters = typeConverters ?? [];
            this.autoMigrationSpecs = autoMigrationSpecs ?? [];
        }
    }

    [JavaClass ("androidx/room/RoomDatabase$Callback")]
    public class Callback : JObject
    {
        public void onCreate (object? db) { }
        public void onDestructiveMigration (object? db) { }
        public void onOpen (object? db) { }
    }

    [JavaClass ("androidx/room/RoomDatabase$PrepackagedDatabaseCallback")]
    public class PrepackagedDatabaseCallback : JObject
    {
        public void onOpenPrepackagedDatabase (object? db) { }
    }

    [JavaClass ("androidx/room/RoomDatabase")]
    public class RoomDatabase : JObject
    {
        const string Query = "(Landroidx/sqlite/db/SupportSQLiteQuery;Landroid/os/CancellationSignal;)Landroid/database/Cursor;";

        public object? mDatabase;
        public List<object?>? mCallbacks;
        object? openHelper, queryExecutor, transactionExecutor;
        InvalidationTracker? tracker;
        bool allowMainThreadQueries;
        readonly JThreadLocal suspendingTransactionId = new ();
        readonly Dictionary<object, object?> backingFieldMap = new (), typeConverters = new ();
        Dictionary<object, object?> autoMigrationSpecs = new ();

        ISupportSQLiteDatabase Db => Vm.Managed<ISupportSQLiteOpenHelper> (openHelper).WritableDatabase;

        public void init (DatabaseConfiguration configuration)
        {
            tracker = (InvalidationTracker?) Vm.Call (this, "createInvalidationTracker", "()Landroidx/room/InvalidationTracker;");
            openHelper = Vm.Call (this, "createOpenHelper", "(Landroidx/room/DatabaseConfiguration;)Landroidx/sqlite/db/SupportSQLiteOpenHelper;", configuration);
            var requiredSpecs = (HashSet<object?>) Vm.Call (this, "getRequiredAutoMigrationSpecs", "()Ljava/util/Set;")!;
            foreach (JClass spec in requiredSpecs.Cast<JClass> ())
                autoMigrationSpecs [spec] = configuration.autoMigrationSpecs.FirstOrDefault (spec.isInstance)
                    ?? throw new IllegalArgumentException ($"A required auto migration spec ({spec.getName ()}) is missing in the database configuration.");
            var autoMigrations = Vm.Call (this, "getAutoMigrations", "(Ljava/util/Map;)Ljava/util/List;", autoMigrationSpecs);
            if (configuration.migrationContainer != null)
                Vm.Call (configuration.migrationContainer, "addMigrations", "(Ljava/util/List;)V", autoMigrations);
            bool writeAheadLogging = configuration.journalMode.Resolve (configuration.name) == JournalMode.WRITE_AHEAD_LOGGING;
            Vm.Managed<ISupportSQLiteOpenHelper> (openHelper).SetWriteAheadLoggingEnabled (writeAheadLogging);
            mCallbacks = configuration.callbacks;
            queryExecutor = configuration.queryExecutor;
            transactionExecutor = configuration.transactionExecutor;
            allowMainThreadQueries = configuration.allowMainThreadQueries;
            var requiredConverters = (Dictionary<object, object?>) Vm.Call (this, "getRequiredTypeConverters", "()Ljava/util/Map;")!;
            foreach (var (owner, converters) in requiredConverters)
                foreach (JClass converter in ((List<object?>) converters!).Cast<JClass> ())
                    typeConverters [converter] = configuration.typeConverters.FirstOrDefault (converter.isInstance)
                        ?? throw new IllegalArgumentException ($"A required type converter ({converter.getName ()}) for {((JClass) owner).getName ()} is missing in the database configuration.");
        }

        public object? createOpenHelper (object? configuration) => throw new AbstractMethodError ("createOpenHelper");
        public object? createInvalidationTracker () => throw new AbstractMethodError ("createInvalidationTracker");
        public void clearAllTables () => throw new AbstractMethodError ("clearAllTables");

        public Dictionary<object, object?> getRequiredTypeConverters () => new ();
        public HashSet<object?> getRequiredAutoMigrationSpecs () => new ();
        public List<object?> getAutoMigrations (Dictionary<object, object?>? autoMigrationSpecs) => new ();
        public Dictionary<object, object?> getAutoMigrationSpecs () => autoMigrationSpecs;
        public void setAutoMigrationSpecs (Dictionary<object, object?> value) => autoMigrationSpecs = value;
        public Dictionary<object, object?> getBackingFieldMap () => backingFieldMap;
        public object? getTypeConverter (JClass? klass) => klass == null ? null : typeConverters.GetValueOrDefault (klass);
        public JThreadLocal getSuspendingTransactionId () => suspendingTransactionId;

        public object? getOpenHelper () => openHelper;
        public object? getInvalidationTracker () => tracker;
        public object? getQueryExecutor () => queryExecutor;
        public object? getTransactionExecutor () => transactionExecutor;

        public bool isOpen () => mDatabase != null && Vm.Managed<ISupportSQLiteDatabase> (mDatabase).IsOpen;

        public void close ()
        {
            if (isOpen ())
                Vm.Managed<ISupportSQLiteOpenHelper> (openHelper).Close ();
        }

        public void internalInitInvalidationTracker (object? db) => tracker?.internalInit (Vm.Managed<ISupportSQLiteDatabase> (db));

        public void assertNotMainThread ()
        {
            if (!allowMainThreadQueries && Vm.IsMainThread)
                throw new IllegalStateException ("Cannot access database on the main thread since it may potentially lock the UI for a long period of time.");
        }

        public void assertNotSuspendingTransaction ()
        {
            if (!inTransaction () && suspendingTransactionId.get () != null)
                throw new IllegalStateException ("Cannot access database on a different coroutine context inherited from a suspending transaction.");
        }

        [Sig ("(Landroidx/sqlite/db/SupportSQLiteQuery;)Landroid/database/Cursor;")]
        public object? query (object? query) => this.query (query, null);

        [Sig (Query)]
        public object? query (object? query, object? signal)
        {
            assertNotMainThread ();
            assertNotSuspendingTransaction ();
            var q = Vm.Managed<ISupportSQLiteQuery> (query);
            return Vm.ToJava (signal == null ? Db.Query (q) : Db.Query (q, Vm.Managed<CancellationSignal> (signal)));
        }

        [Sig ("(Ljava/lang/String;[Ljava/lang/Object;)Landroid/database/Cursor;")]
        public object? query (string query, object? []? args) => this.query (Vm.ToJava (SimpleSQLiteQuery.FromJava (query, args)), null);

        public object? compileStatement (string sql)
        {
            assertNotMainThread ();
            assertNotSuspendingTransaction ();
            return Vm.ToJava (Db.CompileStatement (sql));
        }

        public void beginTransaction ()
        {
            assertNotMainThread ();
            var db = Db;
            tracker?.syncTriggers (db);
            if (db.IsWriteAheadLoggingEnabled)
                db.BeginTransactionNonExclusive ();
            else
                db.BeginTransaction ();
        }

        public void setTransactionSuccessful () => Db.SetTransactionSuccessful ();

        /// <summary>Ending the outermost transaction lets the tracker look for changed tables.</summary>
        public void endTransaction ()
        {
            Db.EndTransaction ();
            if (!inTransaction ())
                tracker?.refreshVersionsAsync ();
        }

        public bool inTransaction () => Db.InTransaction ();

        [Sig ("(Ljava/lang/Runnable;)V")]
        public void runInTransaction (object? body)
        {
            beginTransaction ();
            try {
                Vm.Run (body);
                setTransactionSuccessful ();
            } finally {
                endTransaction ();
            }
        }

        [Sig ("(Ljava/util/concurrent/Callable;)Ljava/lang/Object;", Name = "runInTransaction")]
        public object? runCallableInTransaction (object? body)
        {
            beginTransaction ();
            try {
                var result = Vm.ToJava (Vm.Managed<ICallable> (body).Call ());
                setTransactionSuccessful ();
                return result;
            } finally {
                endTransaction ();
            }
        }
    }

    [JavaClass ("androidx/room/InvalidationTracker$Observer")]
    public class Observer : JObject
    {
        public string [] tables = [];

        public void ctor (object? [] tables) => this.tables = tables.Cast<string> ().ToArray ();

        public virtual void onInvalidated (HashSet<object?> tables) => throw new AbstractMethodError ("onInvalidated");
    }

    /// <summary>Holds an observer weakly, and drops itself from the tracker once that observer is gone.</summary>
    [JavaClass ("androidx/room/InvalidationTracker$WeakObserver")]
    public sealed class WeakObserver : Observer
    {
        readonly InvalidationTracker tracker;
        readonly WeakReference<Observer> target;

        public WeakObserver (InvalidationTracker tracker, Observer target)
        {
            this.tracker = tracker;
            this.target = new (target);
            tables = target.tables;
        }

        public override void onInvalidated (HashSet<object?> tables)
        {
            if (target.TryGetTarget (out var observer))
                InvalidationTracker.Notify (observer, tables);
            else
                tracker.removeObserver (this);
        }
    }

    [JavaClass ("androidx/room/InvalidationTracker")]
    public class InvalidationTracker : JObject
    {
        /// <summary>
        /// Room names this log room_table_modification_log and its triggers
        /// room_table_modification_trigger_&lt;table&gt;_&lt;operation&gt;, so SQL written against
        /// Room's names finds nothing under the names used here.
        /// </summary>
        const string Log = "table_modification_log";

        RoomDatabase? database;
        string [] tableNames = [];
        readonly List<(Observer observer, int [] ids)> observers = new ();
        readonly HashSet<int> triggered = new ();
        readonly JAtomicBoolean pendingRefresh = new ();
        ISupportSQLiteDatabase? db;
        public object? refreshRunnable;

        public void ctor (RoomDatabase database, object? [] tableNames)
        {
            this.database = database;
            this.tableNames = tableNames.Cast<string> ().Select (t => t.ToLowerInvariant ()).ToArray ();
            refreshRunnable = new JRunnable (Refresh);
        }

        public JAtomicBoolean getPendingRefresh () => pendingRefresh;

        internal static void Notify (Observer observer, HashSet<object?> tables) =>
            Vm.Call (observer, "onInvalidated", "(Ljava/util/Set;)V", tables);

        /// <summary>Sets up the temporary log that triggers on observed tables write to.</summary>
        internal void internalInit (ISupportSQLiteDatabase db)
        {
            lock (observers) {
                if (this.db != null && this.db.IsOpen)
                    return;
                db.ExecSQL ($"CREATE TEMP TABLE IF NOT EXISTS {Log} (table_id INTEGER PRIMARY KEY, invalidated INTEGER NOT NULL DEFAULT 0)");
                for (int id = 0; id < tableNames.Length; id++)
                    db.ExecSQL ($"INSERT OR IGNORE INTO {Log} VALUES (?, 0)", [id]);
                this.db = db;
                triggered.Clear ();
                syncTriggers (db);
            }
        }

        /// <summary>Gives every observed table triggers that mark it in the log, and drops those of tables no longer observed.</summary>
        internal void syncTriggers (ISupportSQLiteDatabase db)
        {
            lock (observers) {
                if (this.db == null || !db.IsOpen)
                    return;
                var observed = observers.SelectMany (o => o.ids).ToHashSet ();
                for (int id = 0; id < tableNames.Length; id++) {
                    if (observed.Contains (id) == triggered.Contains (id))
                        continue;
                    string table = "`" + tableNames [id].Replace ("`", "``") + "`";
                    foreach (var operation in new [] { "INSERT", "UPDATE", "DELETE" }) {
                        string trigger = $"`modification_trigger_{tableNames [id].Replace ("`", "``")}_{operation}`";
                        db.ExecSQL (observed.Contains (id)
                            ? $"CREATE TEMP TRIGGER IF NOT EXISTS {trigger} AFTER {operation} ON {table} BEGIN UPDATE {Log} SET invalidated = 1 WHERE table_id = {id} AND invalidated = 0; END"
                            : $"DROP TRIGGER IF EXISTS {trigger}");
                    }
                    if (!triggered.Add (id))
                        triggered.Remove (id);
                }
            }
        }

        public void addObserver (Observer observer)
        {
            var ids = observer.tables.Select (t => Array.IndexOf (tableNames, t.ToLowerInvariant ()) is var id and >= 0 ? id
                : throw new IllegalArgumentException ("There is no table with name " + t)).ToArray ();
            lock (observers) {
                if (observers.Any (o => o.observer == observer))
                    return;
                observers.Add ((observer, ids));
                if (db != null)
                    syncTriggers (db);
            }
        }

        public void addWeakObserver (Observer observer) =>
            Vm.Call (this, "addObserver", "(Landroidx/room/InvalidationTracker$Observer;)V", new WeakObserver (this, observer));

        public void removeObserver (Observer observer)
        {
            lock (observers) {
                if (observers.RemoveAll (o => o.observer == observer) > 0 && db != null)
                    syncTriggers (db);
            }
        }

        /// <summary>Each observer hears the names of its own tables among those given, whatever their case.</summary>
        public void notifyObserversByTableNames (object? [] tables)
        {
            var named = tables.Cast<string> ().Select (t => t.ToLowerInvariant ()).ToHashSet ();
            NotifyTables (observer => observer.tables.Where (t => named.Contains (t.ToLowerInvariant ())));
        }

        void NotifyTables (Func<Observer, IEnumerable<string>> select)
        {
            (Observer observer, int [] ids) [] current;
            lock (observers)
                current = observers.ToArray ();
            foreach (var (observer, _) in current) {
                var tables = select (observer).ToHashSet<object?> ();
                if (tables.Count > 0)
                    Notify (observer, tables);
            }
        }

        public void refreshVersionsSync ()
        {
            database?.assertNotMainThread ();
            Vm.Run (refreshRunnable);
        }

        public void refreshVersionsAsync ()
        {
            if (pendingRefresh.compareAndSet (false, true))
                Vm.Managed<IExecutor> (database?.getQueryExecutor ()).Execute (Vm.ToManaged<IRunnable> (refreshRunnable)!);
        }

        /// <summary>Reads and resets the log, then tells the observers of the tables marked in it.</summary>
        void Refresh ()
        {
            pendingRefresh.set (false);
            var db = this.db;
            if (db == null || !db.IsOpen || db.InTransaction ())
                return;
            var changed = new HashSet<int> ();
            // This stub reads and clears the marks in one UPDATE ... RETURNING statement, whereas
            // Room selects the marked rows first and then clears them with a separate UPDATE.
            using (var cursor = db.Query (new SimpleSQLiteQuery ($"UPDATE {Log} SET invalidated = 0 WHERE invalidated = ? RETURNING table_id", [1])))
                while (cursor.MoveToNext ())
                    changed.Add (cursor.GetInt (0));
            if (changed.Count == 0)
                return;
            lock (observers) {
                if (this.db != db)
                    return;
            }
            NotifyTables (observer => observer.tables.Where (t => changed.Contains (Array.IndexOf (tableNames, t.ToLowerInvariant ()))));
        }
    }
}
