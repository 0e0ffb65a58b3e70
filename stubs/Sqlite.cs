/*
 * Stand-in for androidx.sqlite (the SupportSQLite interfaces and their framework implementation)
 * and android.database (Cursor, SQLException), over the SQLite of the SQLitePCLRaw package. The
 * implementations are managed objects that are their own Java-side peers. Values always reach
 * SQLite as bound parameters.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Android.Runtime;
using Java.Lang;
using JavaSide;
using SQLitePCL;

namespace Android.Database
{
    public class SQLException (string? message) : RuntimeException (message);

    public interface ICursor : IJavaObject, IDisposable
    {
        int Count { get; }
        int Position { get; }
        bool IsClosed { get; }
        bool MoveToFirst ();
        bool MoveToNext ();
        bool MoveToPosition (int position);
        int GetColumnIndex (string columnName);
        string? GetString (int columnIndex);
        long GetLong (int columnIndex);
        int GetInt (int columnIndex);
        bool IsNull (int columnIndex);
        void Close ();
    }
}

namespace AndroidX.Sqlite.Db
{
    public interface ISupportSQLiteProgram : IJavaObject
    {
        void BindNull (int index);
        void BindLong (int index, long value);
        void BindDouble (int index, double value);
        void BindString (int index, string value);
        void ClearBindings ();
    }

    public interface ISupportSQLiteStatement : ISupportSQLiteProgram
    {
        void Execute ();
        long ExecuteInsert ();
        int ExecuteUpdateDelete ();
        long SimpleQueryForLong ();
        string? SimpleQueryForString ();
        void Close ();
    }

    public interface ISupportSQLiteQuery : IJavaObject
    {
        string Sql { get; }
        int ArgCount { get; }
        void BindTo (ISupportSQLiteProgram statement);
    }

    public interface ISupportSQLiteDatabase : IJavaObject
    {
        void ExecSQL (string sql);
        void ExecSQL (string sql, Java.Lang.Object? []? bindArgs);
        Android.Database.ICursor Query (ISupportSQLiteQuery query);
        Android.Database.ICursor Query (ISupportSQLiteQuery query, Android.OS.CancellationSignal? cancellationSignal);
        ISupportSQLiteStatement CompileStatement (string sql);
        void BeginTransaction ();
        void BeginTransactionNonExclusive ();
        void SetTransactionSuccessful ();
        void EndTransaction ();
        bool InTransaction ();
        bool IsOpen { get; }
        bool IsWriteAheadLoggingEnabled { get; }
        bool EnableWriteAheadLogging ();
        void DisableWriteAheadLogging ();
        int Version { get; set; }
        void Close ();
    }

    public interface ISupportSQLiteOpenHelper : IJavaObject
    {
        string? DatabaseName { get; }
        ISupportSQLiteDatabase WritableDatabase { get; }
        void SetWriteAheadLoggingEnabled (bool enabled);
        void Close ();
    }

    /// <summary>The steps an open helper runs when it opens a database of the callback's version.</summary>
    public abstract class SupportSQLiteOpenHelperCallback (int version)
    {
        public int Version { get; } = version;

        public abstract void OnCreate (ISupportSQLiteDatabase db);

        public abstract void OnUpgrade (ISupportSQLiteDatabase db, int oldVersion, int newVersion);

        public virtual void OnDowngrade (ISupportSQLiteDatabase db, int oldVersion, int newVersion) =>
            throw new Android.Database.SQLException ($"Can't downgrade database from version {oldVersion} to {newVersion}");

        public virtual void OnOpen (ISupportSQLiteDatabase db) { }
    }

    /// <summary>A query of SQL text and the values bound to its parameters.</summary>
    public class SimpleSQLiteQuery : Java.Lang.Object, ISupportSQLiteQuery
    {
        readonly object? [] args;

        public SimpleSQLiteQuery (string query, Java.Lang.Object? []? bindArgs = null)
        {
            Sql = query;
            args = Array.ConvertAll (bindArgs ?? [], a => Vm.ToJava (a));
        }

        internal static SimpleSQLiteQuery FromJava (string query, object? []? bindArgs) =>
            new (query) { args2 = bindArgs ?? [] };

        object? [] args2 { init => args = value; }

        public string Sql { get; }

        public int ArgCount => args.Length;

        public void BindTo (ISupportSQLiteProgram statement)
        {
            for (int i = 0; i < args.Length; i++)
                Framework.FrameworkSQLiteStatement.Bind (statement, i + 1, args [i]);
        }
    }
}

namespace AndroidX.Sqlite.Db.Framework
{
    using Android.Database;

    /// <summary>Opens or creates a database file by name (null: in memory) and runs the callback's steps.</summary>
    public class FrameworkSQLiteOpenHelper (string? name, SupportSQLiteOpenHelperCallback callback) : Java.Lang.Object, ISupportSQLiteOpenHelper
    {
        FrameworkSQLiteDatabase? database;
        bool writeAheadLogging;

        public string? DatabaseName => name;

        public void SetWriteAheadLoggingEnabled (bool enabled)
        {
            lock (this) {
                writeAheadLogging = enabled;
                if (database is { IsOpen: true })
                    Apply (database);
            }
        }

        void Apply (FrameworkSQLiteDatabase db)
        {
            if (writeAheadLogging)
                db.EnableWriteAheadLogging ();
            else
                db.DisableWriteAheadLogging ();
        }

        public ISupportSQLiteDatabase WritableDatabase {
            get {
                lock (this) {
                    if (database is { IsOpen: true })
                        return database;
                    var db = FrameworkSQLiteDatabase.Open (name ?? ":memory:");
                    try {
                        Steps (db);
                    } catch {
                        db.Close ();
                        throw;
                    }
                    return database = db;
                }
            }
        }

        void Steps (FrameworkSQLiteDatabase db)
        {
                    Apply (db);
                    int version = db.Version;
                    if (version != callback.Version) {
                        db.BeginTransaction ();
                        try {
                            if (version == 0)
                                callback.OnCreate (db);
                            else if (version < callback.Version)
                                callback.OnUpgrade (db, version, callback.Version);
                            else
                                callback.OnDowngrade (db, version, callback.Version);
                            db.Version = callback.Version;
                            db.SetTransactionSuccessful ();
                        } finally {
                            db.EndTransaction ();
                        }
                    }
                    callback.OnOpen (db);
        }

        public void Close ()
        {
            lock (this)
                database?.Close ();
        }
    }

    public class FrameworkSQLiteDatabase : Java.Lang.Object, ISupportSQLiteDatabase
    {
        internal readonly sqlite3 Db;
        /// <summary>
        /// Transaction levels form one stack for the whole database object, shared by every thread,
        /// unlike Android, where each thread has its own transactions and InTransaction reports
        /// only the calling thread's.
        /// </summary>
        readonly Stack<bool> levels = new ();
        readonly List<WeakReference<FrameworkSQLiteStatement>> statements = new ();
        bool failed, open = true;

        FrameworkSQLiteDatabase (sqlite3 db) { Db = db; }

        internal static FrameworkSQLiteDatabase Open (string path)
        {
            Batteries_V2.Init ();
            int rc = raw.sqlite3_open_v2 (path, out var db, raw.SQLITE_OPEN_READWRITE | raw.SQLITE_OPEN_CREATE | raw.SQLITE_OPEN_FULLMUTEX, null);
            if (rc != raw.SQLITE_OK)
                throw new SQLException ($"unable to open database file {path} (code {rc})");
            return new FrameworkSQLiteDatabase (db);
        }

        internal void Check (int rc)
        {
            if (rc != raw.SQLITE_OK && rc != raw.SQLITE_ROW && rc != raw.SQLITE_DONE)
                throw new SQLException (raw.sqlite3_errmsg (Db).utf8_to_string () + $" (code {rc})");
        }

        public void ExecSQL (string sql) => ExecSQL (sql, null);

        public void ExecSQL (string sql, Java.Lang.Object? []? bindArgs)
        {
            using var statement = (FrameworkSQLiteStatement) CompileStatement (sql);
            new SimpleSQLiteQuery (sql, bindArgs).BindTo (statement);
            statement.Execute ();
        }

        public ICursor Query (ISupportSQLiteQuery query) => Query (query, null);

        public ICursor Query (ISupportSQLiteQuery query, Android.OS.CancellationSignal? cancellationSignal)
        {
            cancellationSignal?.ThrowIfCanceled ();
            using var statement = (FrameworkSQLiteStatement) CompileStatement (query.Sql);
            query.BindTo (statement);
            // Every row is read before the cursor is returned, unlike Android's SQLiteCursor,
            // which fills its window as it moves. An error in a later row therefore surfaces here
            // rather than while the cursor is being moved.
            return statement.ReadAll (cancellationSignal);
        }

        public ISupportSQLiteStatement CompileStatement (string sql)
        {
            var statement = new FrameworkSQLiteStatement (this, sql);
            lock (statements) {
                statements.RemoveAll (w => !w.TryGetTarget (out _));
                statements.Add (new (statement));
            }
            return statement;
        }

        public void BeginTransaction () => Begin ("BEGIN EXCLUSIVE");

        public void BeginTransactionNonExclusive () => Begin ("BEGIN IMMEDIATE");

        void Begin (string sql)
        {
            lock (levels) {
                if (levels.Count == 0) {
                    Check (raw.sqlite3_exec (Db, sql));
                    failed = false;
                }
                levels.Push (false);
            }
        }

        public void SetTransactionSuccessful ()
        {
            lock (levels) {
                if (levels.Count == 0)
                    throw new IllegalStateException ("no transaction pending");
                levels.Pop ();
                levels.Push (true);
            }
        }

        /// <summary>Ends the innermost transaction; the outermost commits only if every level was marked successful.</summary>
        public void EndTransaction ()
        {
            lock (levels) {
                if (levels.Count == 0)
                    throw new IllegalStateException ("no transaction pending");
                failed |= !levels.Pop ();
                if (levels.Count == 0)
                    Check (raw.sqlite3_exec (Db, failed ? "ROLLBACK" : "COMMIT"));
            }
        }

        public bool InTransaction ()
        {
            lock (levels)
                return levels.Count > 0;
        }

        public bool IsOpen => open;

        string JournalMode => CompileStatement ("PRAGMA journal_mode").SimpleQueryForString () ?? "";

        public bool IsWriteAheadLoggingEnabled => JournalMode.Equals ("wal", StringComparison.OrdinalIgnoreCase);

        public bool EnableWriteAheadLogging () => ((FrameworkSQLiteStatement) CompileStatement ("PRAGMA journal_mode=WAL")).ReadAll (null) is var c
            && c.MoveToFirst () && string.Equals (c.GetString (0), "wal", StringComparison.OrdinalIgnoreCase);

        public void DisableWriteAheadLogging () => ((FrameworkSQLiteStatement) CompileStatement ("PRAGMA journal_mode=TRUNCATE")).ReadAll (null);

        public int Version {
            get => (int) CompileStatement ("PRAGMA user_version").SimpleQueryForLong ();
            set => ExecSQL ("PRAGMA user_version = " + value.ToString (System.Globalization.CultureInfo.InvariantCulture));
        }

        public void Close ()
        {
            if (!open)
                return;
            open = false;
            lock (statements)
                foreach (var w in statements)
                    if (w.TryGetTarget (out var statement))
                        statement.Close ();
            raw.sqlite3_close_v2 (Db);
        }
    }

    public sealed class FrameworkSQLiteStatement : Java.Lang.Object, ISupportSQLiteStatement, IDisposable
    {
        readonly FrameworkSQLiteDatabase database;
        readonly sqlite3_stmt statement;

        internal FrameworkSQLiteStatement (FrameworkSQLiteDatabase database, string sql)
        {
            if (!database.IsOpen)
                throw new IllegalStateException ("attempt to re-open an already-closed object: " + sql);
            this.database = database;
            database.Check (raw.sqlite3_prepare_v2 (database.Db, sql, out statement));
        }

        internal static void Bind (ISupportSQLiteProgram program, int index, object? value)
        {
            switch (value) {
            case null: program.BindNull (index); break;
            case string s: program.BindString (index, s); break;
            case double or float: program.BindDouble (index, Convert.ToDouble (value)); break;
            case bool b: program.BindLong (index, b ? 1 : 0); break;
            // Any other value, a byte array among them, goes through Convert.ToInt64, unlike
            // androidx's SimpleSQLiteQuery, which binds byte arrays as blobs and throws
            // IllegalArgumentException for types it does not know.
            default: program.BindLong (index, Convert.ToInt64 (value)); break;
            }
        }

        public void BindNull (int index) => database.Check (raw.sqlite3_bind_null (statement, index));
        public void BindLong (int index, long value) => database.Check (raw.sqlite3_bind_int64 (statement, index, value));
        public void BindDouble (int index, double value) => database.Check (raw.sqlite3_bind_double (statement, index, value));
        public void BindString (int index, string value) => database.Check (raw.sqlite3_bind_text (statement, index, value));
        public void ClearBindings () => database.Check (raw.sqlite3_clear_bindings (statement));

        int Step ()
        {
            int rc = raw.sqlite3_step (statement);
            database.Check (rc);
            return rc;
        }

        public void Execute ()
        {
            while (Step () == raw.SQLITE_ROW) { }
            raw.sqlite3_reset (statement);
        }

        public long ExecuteInsert ()
        {
            Execute ();
            return raw.sqlite3_changes (database.Db) > 0 ? raw.sqlite3_last_insert_rowid (database.Db) : -1;
        }

        public int ExecuteUpdateDelete ()
        {
            Execute ();
            return raw.sqlite3_changes (database.Db);
        }

        public long SimpleQueryForLong () => Simple () switch { double real => (long) real, var value => Convert.ToInt64 (value ?? 0L, CultureInfo.InvariantCulture) };

        public string? SimpleQueryForString () => (Simple () as IConvertible)?.ToString (CultureInfo.InvariantCulture);

        object? Simple ()
        {
            try {
                // A query with no row throws a plain SQLException here, unlike Android, whose
                // simpleQueryForLong and simpleQueryForString throw SQLiteDoneException.
                if (Step () != raw.SQLITE_ROW)
                    throw new SQLException ("query returned no rows");
                return Column (0);
            } finally {
                raw.sqlite3_reset (statement);
            }
        }

        object? Column (int i) => raw.sqlite3_column_type (statement, i) switch {
            raw.SQLITE_INTEGER => raw.sqlite3_column_int64 (statement, i),
            raw.SQLITE_FLOAT => raw.sqlite3_column_double (statement, i),
            raw.SQLITE_NULL => null,
            _ => raw.sqlite3_column_text (statement, i).utf8_to_string (),
        };

        /// <summary>Runs the query to its end, checking the signal before each row.</summary>
        internal ICursor ReadAll (Android.OS.CancellationSignal? signal)
        {
            var columns = new string [raw.sqlite3_column_count (statement)];
            for (int i = 0; i < columns.Length; i++)
                columns [i] = raw.sqlite3_column_name (statement, i).utf8_to_string ();
            var rows = new List<object? []> ();
            try {
                while (true) {
                    // The signal is checked only between steps, unlike Android, which also
                    // interrupts a running statement through SQLite's progress handler, so a
                    // single long step here always runs to its end.
                    signal?.ThrowIfCanceled ();
                    if (Step () != raw.SQLITE_ROW)
                        break;
                    var row = new object? [columns.Length];
                    for (int i = 0; i < row.Length; i++)
                        row [i] = Column (i);
                    rows.Add (row);
                }
            } finally {
                raw.sqlite3_reset (statement);
            }
            return new RowsCursor (columns, rows);
        }

        public void Close () => statement.Dispose ();

        void IDisposable.Dispose () => Close ();
    }

    /// <summary>A cursor over rows already read from a query.</summary>
    public sealed class RowsCursor (string [] columns, List<object? []> rows) : Java.Lang.Object, ICursor
    {
        public int Count => rows.Count;
        public int Position { get; private set; } = -1;
        public bool IsClosed { get; private set; }
        public bool MoveToFirst () => MoveToPosition (0);
        public bool MoveToNext () => MoveToPosition (Position + 1);

        public bool MoveToPosition (int position)
        {
            Position = Math.Clamp (position, -1, rows.Count);
            return Position == position && position < rows.Count;
        }

        public int GetColumnIndex (string columnName) => Array.FindIndex (columns, c => c.Equals (columnName, StringComparison.OrdinalIgnoreCase));

        object? Value (int columnIndex) => rows [Position] [columnIndex];
        public string? GetString (int columnIndex) => (Value (columnIndex) as IConvertible)?.ToString (CultureInfo.InvariantCulture);
        public long GetLong (int columnIndex) => Value (columnIndex) switch { double real => (long) real, var value => Convert.ToInt64 (value ?? 0L, CultureInfo.InvariantCulture) };
        public int GetInt (int columnIndex) => (int) GetLong (columnIndex);
        public bool IsNull (int columnIndex) => Value (columnIndex) == null;
        public void Close () => IsClosed = true;
        void IDisposable.Dispose () => Close ();
    }
}
