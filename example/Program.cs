/*
 * A console walk-through of the Room binding, where each section prints what the library returns
 * or refuses. In order it covers journal modes, migration-container paths, a version-1 file
 * upgraded to version 3 with write-ahead logging, converters and specs, queries and cancellation,
 * invalidation observers, transactions, clearing tables, and a copied file reopened at version 5.
 * Open builds every database the same way: migrations 1-2 and 2-3, a Printer callback, the shared
 * PoolExecutor for both executors, and the converter and spec NotesDatabase needs. The upgraded db
 * and the notes observer carry across sections, so each Next call takes the line for the step just
 * before it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AndroidX.Room;
using Java.Lang;
using JournalMode = AndroidX.Room.RoomDatabase.JournalMode;

// A unique folder per run keeps files from earlier runs out of the way; the finally at the end
// deletes it.
string folder = Path.Combine (Path.GetTempPath (), "notes-example-" + Guid.NewGuid ().ToString ("N"));
Directory.CreateDirectory (folder);
string file = Path.Combine (folder, "notes.db");
var executor = new PoolExecutor ();

NotesDatabase Open (int version, string? name, JournalMode mode, bool allowMainThread = true, bool requireMigration = true,
    RoomDatabase.PrepackagedDatabaseCallback? prepackaged = null)
{
    var db = new NotesDatabase (version, prepackaged);
    var container = new RoomDatabase.MigrationContainer ();
    container.AddMigrations (new Sql (1, 2, "ALTER TABLE notes ADD COLUMN created INTEGER NOT NULL DEFAULT 0"),
        new Sql (2, 3, "CREATE TABLE tags (note_id INTEGER NOT NULL, name TEXT NOT NULL)"));
    // The arguments follow the Java constructor's order: name, container, callbacks, main-thread
    // flag, journal mode, query executor, transaction executor, require-migration flag,
    // converters, specs.
    db.Init (new DatabaseConfiguration (name, container, new List<RoomDatabase.Callback> { new Printer () }, allowMainThread, mode,
        executor, executor, requireMigration, new List<Java.Lang.Object> { new DateConverter () },
        new List<AndroidX.Room.Migration.IAutoMigrationSpec> { new PinSpec () }));
    return db;
}

// Only Java exceptions are reported as refused; any other exception leaves the try below, and only
// the folder cleanup runs.
void Try (string what, System.Action action)
{
    try {
        action ();
        Console.WriteLine ($"  {what}: accepted");
    } catch (Java.Lang.Exception e) {
        Console.WriteLine ($"  {what}: refused ({e.GetType ().Name}: {e.Message})");
    }
}

try {
    Console.WriteLine ("Journal modes");
    Console.WriteLine ("  values: " + string.Join (", ", JournalMode.Values ().Select (m => $"{m.Name ()}={m.Ordinal ()}")));
    foreach (var name in new [] { "TRUNCATE", "WRITE_AHEAD_LOGGING" })
        Console.WriteLine ($"  ValueOf({name}) is the constant: {JournalMode.ValueOf (name) == (name == "TRUNCATE" ? JournalMode.Truncate : JournalMode.WriteAheadLogging)}");
    Try ("ValueOf(FAST)", () => JournalMode.ValueOf ("FAST"));

    Console.WriteLine ("Migration container");
    var container = new RoomDatabase.MigrationContainer ();
    // The SQL is empty because these migrations are only searched, never run. The queried pairs
    // include a reverse step (3, 1), a same-version pair (3, 3) and an unreachable target (1, 4).
    container.AddMigrations (new List<AndroidX.Room.Migration.Migration> { new Sql (1, 2, ""), new Sql (2, 3, ""), new Sql (1, 3, ""), new Sql (3, 1, "") });
    foreach (var (start, end) in new [] { (1, 3), (2, 3), (3, 1), (3, 3), (1, 4) }) {
        var path = container.FindMigrationPath (start, end);
        Console.WriteLine ($"  path {start} -> {end}: " + (path == null ? "none" : "[" + string.Join (", ", path.Select (m => $"{m.StartVersion}-{m.EndVersion}")) + "]"));
    }
    Console.WriteLine ($"  contains 2-3: {container.Contains (2, 3)}, contains 3-2: {container.Contains (3, 2)}");

    Console.WriteLine ("Version 1 file");
    // notes.db does not exist yet, so Steps sees existed false and creates version 1's notes table
    // with only id and text.
    var first = Open (1, file, JournalMode.Truncate);
    Console.WriteLine ($"  open before first use: {first.IsOpen}");
    foreach (var text in new [] { "buy milk", "call Ann" })
        first.Db.ExecSQL ("INSERT INTO notes (text) VALUES (?)", [text]);
    Console.WriteLine ($"  open after first use: {first.IsOpen}, notes: {first.Query ("SELECT * FROM notes", []).Count}");
    // Closed before reopening the same file at a higher version.
    first.Close ();
    Console.WriteLine ($"  open after close: {first.IsOpen}");

    Console.WriteLine ("Upgrade to version 3 (write-ahead logging)");
    // The file is at version 1, so Steps.OnUpgrade runs 1-2 (adds created) and then 2-3 (creates
    // tags).
    var db = Open (3, file, JournalMode.WriteAheadLogging);
    db.Db.ExecSQL ("UPDATE notes SET created = ?", [1767225600L]);
    // Columns of a table that does not exist yield no rows, so the tags check is false before
    // version 3.
    Console.WriteLine ($"  columns: {string.Join (", ", Columns (db, "notes"))}; tags table: {Columns (db, "tags").Any ()}; write-ahead logging: {db.Db.IsWriteAheadLoggingEnabled}");
    Console.WriteLine ($"  open helper: {db.OpenHelper.DatabaseName == file}, tracker: {db.InvalidationTracker != null}, query executor: {db.QueryExecutor == executor}, transaction executor: {db.TransactionExecutor == executor}");

    Console.WriteLine ("Converters and auto-migration specs");
    var converter = (DateConverter) db.GetTypeConverter (Class.FromType (typeof (DateConverter)))!;
    // Reads one row's created seconds and turns them into a day with the converter instance that
    // Open passed in.
    Console.WriteLine ($"  converter for created: {converter.ToText (db.Db.CompileStatement ("SELECT created FROM notes LIMIT 1").SimpleQueryForLong ())}");
    Console.WriteLine ($"  specs: {string.Join (", ", db.Specs.Keys.Select (k => k.Name))}; backing fields: {db.BackingFieldMap.Count}");
    Console.WriteLine ($"  auto migrations: {string.Join (", ", db.GetAutoMigrations (db.Specs).Select (m => $"{m.StartVersion}-{m.EndVersion}"))}; configured container has 3-4: {db.Migrations!.Contains (3, 4)}");
    // The configuration lists no DateConverter, although NotesDatabase declares it needs one; the
    // name is null.
    Try ("init without its converter", () => new NotesDatabase (3).Init (new DatabaseConfiguration (null, new RoomDatabase.MigrationContainer (),
        new List<RoomDatabase.Callback> (), true, JournalMode.Truncate, executor, executor, true, new List<Java.Lang.Object> (),
        new List<AndroidX.Room.Migration.IAutoMigrationSpec> { new PinSpec () })));

    Console.WriteLine ("Queries");
    // One compiled statement is reused: both parameters are rebound before each ExecuteInsert,
    // which returns the new row's id.
    var insert = db.CompileStatement ("INSERT INTO tags (note_id, name) VALUES (?, ?)");
    foreach (var (note, tag) in new [] { (1L, "shopping"), (2L, "phone"), (1L, "today") }) {
        insert.BindLong (1, note);
        insert.BindString (2, tag);
        Console.WriteLine ($"  statement inserted row {insert.ExecuteInsert ()}");
    }
    // The LEFT JOIN keeps notes that have no tags and counts 0 for them; the ? is bound to 1, so
    // every note with id 1 or higher is listed.
    var cursor = db.Query ("SELECT n.text, count(t.name) AS tags FROM notes n LEFT JOIN tags t ON t.note_id = n.id WHERE n.id >= ? GROUP BY n.id ORDER BY n.id", [1]);
    while (cursor.MoveToNext ())
        Console.WriteLine ($"  query(string): {cursor.GetString (0)} has {cursor.GetInt (cursor.GetColumnIndex ("tags"))} tags");
    cursor.Close ();
    Console.WriteLine ($"  query(query): {db.Query (new AndroidX.Sqlite.Db.SimpleSQLiteQuery ("SELECT * FROM tags WHERE note_id = ?", [1L])).Count} tags on note 1");
    var signal = new Android.OS.CancellationSignal ();
    Console.WriteLine ($"  query(query, signal): {db.Query (new AndroidX.Sqlite.Db.SimpleSQLiteQuery ("SELECT * FROM notes"), signal).Count} notes");
    // The signal is cancelled only after its first query, so the second query with it is the one
    // caught below.
    signal.Cancel ();
    try {
        db.Query (new AndroidX.Sqlite.Db.SimpleSQLiteQuery ("SELECT * FROM notes"), signal);
    } catch (Android.OS.OperationCanceledException e) {
        Console.WriteLine ($"  cancelled query stopped: {e.Message}");
    }
    // A null name gives an in-memory database; main-thread queries are not allowed on it.
    var strict = Open (3, null, JournalMode.Automatic, allowMainThread: false);
    Try ("query on the main thread when not allowed", () => strict.Query ("SELECT 1", []));
    Try ("assertNotMainThread when not allowed", strict.AssertNotMainThread);
    // Marks a suspending transaction as running, then clears the mark so that later queries on db
    // are not affected.
    db.SuspendingTransactionId.Set (7);
    Try ("query from a suspending transaction's context", () => db.Query ("SELECT 1", []));
    db.SuspendingTransactionId.Set (null);
    Try ("assertNotSuspendingTransaction afterwards", db.AssertNotSuspendingTransaction);

    Console.WriteLine ("Observers and refresh");
    var notes = new Printing ("notes observer", "notes");
    // NOTES in upper case and the notify with Tags below check that table names match regardless
    // of case.
    var both = new Printing ("notes+tags observer", "NOTES", "tags");
    db.InvalidationTracker.AddObserver (notes);
    db.InvalidationTracker.AddObserver (both);
    Try ("observer on table 'labels'", () => db.InvalidationTracker.AddObserver (new Printing ("labels", "labels")));
    db.InvalidationTracker.NotifyObserversByTableNames ("Tags");
    // Heard.Count reads without waiting, unlike Next, so the notes observer's count shows only
    // what had arrived by then.
    Console.WriteLine ("  notify Tags: " + both.Next () + "; notes observer has " + notes.Heard.Count);
    // The insert goes straight to the connection, so observers hear of it only once versions are
    // refreshed.
    db.Db.ExecSQL ("INSERT INTO notes (text) VALUES (?)", ["water plants"]);
    db.InvalidationTracker.RefreshVersionsSync ();
    Console.WriteLine ("  insert + refreshVersionsSync: " + notes.Next () + "; " + both.Next ());
    db.Db.ExecSQL ("DELETE FROM tags WHERE name = ?", ["today"]);
    db.InvalidationTracker.RefreshVersionsAsync ();
    // both.Next waits up to five seconds, which covers the refresh running on the executor.
    Console.WriteLine ("  delete tag + refreshVersionsAsync: " + both.Next () + $"; pending refresh now {db.InvalidationTracker.PendingRefresh!.Get ()}");
    var weak = new Printing ("weak observer", "notes");
    db.InvalidationTracker.AddWeakObserver (weak);
    db.InvalidationTracker.RemoveObserver (both);
    db.InvalidationTracker.NotifyObserversByTableNames ("notes", "tags");
    // both was removed before the notify, so its Heard.Count shows whether it still got a notice.
    Console.WriteLine ($"  after removing notes+tags observer: {notes.Next ()}; {weak.Next ()}; notes+tags observer has {both.Heard.Count}");

    Console.WriteLine ("Transactions");
    db.RunInTransaction (new Runnable (() => db.Db.ExecSQL ("INSERT INTO notes (text) VALUES (?)", ["pay rent"])));
    Console.WriteLine ("  runnable committed; " + notes.Next ());
    // The callable's result comes back as a Java object and is cast to long for printing.
    var count = db.RunInTransaction (new Callable (() => db.Db.CompileStatement ("SELECT count(*) FROM notes").SimpleQueryForLong ()));
    Console.WriteLine ($"  callable returned {(long) count!} notes");
    try {
        // The insert and the throw are in one transaction; the printed count after the catch shows
        // whether "never saved" was kept.
        db.RunInTransaction (new Runnable (() => {
            db.Db.ExecSQL ("INSERT INTO notes (text) VALUES (?)", ["never saved"]);
            throw new InvalidOperationException ("body failed");
        }));
    } catch (InvalidOperationException e) {
        Console.WriteLine ($"  throwing body rethrown ({e.Message}); notes now {db.Query ("SELECT * FROM notes", []).Count}");
    }
    // The manual form of a transaction: work between Begin and End is kept only if
    // SetTransactionSuccessful is called before EndTransaction.
    db.BeginTransaction ();
    db.Db.ExecSQL ("INSERT INTO notes (text) VALUES (?)", ["read book"]);
    Console.WriteLine ($"  in transaction: {db.InTransaction ()}");
    db.SetTransactionSuccessful ();
    db.EndTransaction ();
    Console.WriteLine ($"  committed by hand, in transaction: {db.InTransaction ()}; {notes.Next ()}");

    Console.WriteLine ("Clear all tables");
    db.ClearAllTables ();
    Console.WriteLine ($"  {notes.Next ()}; notes left {db.Query ("SELECT * FROM notes", []).Count}");
    db.Close ();
    Console.WriteLine ($"  closed, open: {db.IsOpen}");

    Console.WriteLine ("Prepackaged copy and destructive migration");
    string copy = Path.Combine (folder, "copy.db");
    // The copy is made after db closed, so it holds the version-3 file. It exists before Open, so
    // Steps sees existed true and CopyNotice runs.
    File.Copy (file, copy);
    var copied = Open (3, copy, JournalMode.Automatic, prepackaged: new CopyNotice ());
    copied.Db.ExecSQL ("INSERT INTO notes (text) VALUES (?)", ["from the copy"]);
    Console.WriteLine ($"  notes in the copy: {copied.Query ("SELECT * FROM notes", []).Count}");
    copied.Close ();
    // No migration chain leads from 3 to 5, and migration is required, so Steps.OnUpgrade throws
    // when the query opens the file, and the copy keeps its data.
    Try ("opening version 5 when migration is required", () => Open (5, copy, JournalMode.Truncate).Query ("SELECT 1", []));
    // With requireMigration false, the same missing path drops and rebuilds the tables at version
    // 5, so the count is 0.
    var fresh = Open (5, copy, JournalMode.Truncate, requireMigration: false);
    Console.WriteLine ($"  notes after destructive migration: {fresh.Query ("SELECT * FROM notes", []).Count}");
    fresh.Close ();
} finally {
    // Recursive, and reached even when a section throws.
    Directory.Delete (folder, true);
    Console.WriteLine ($"Temporary folder removed: {!Directory.Exists (folder)}");
}

static IEnumerable<string> Columns (NotesDatabase db, string table)
{
    var cursor = db.Query ("SELECT name FROM pragma_table_info(?)", [table]);
    while (cursor.MoveToNext ())
        yield return cursor.GetString (0)!;
}
