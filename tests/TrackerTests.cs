/*
 * Tests how the invalidation tracker reports table changes to observers. Observers record what
 * they hear in a blocking queue that the tests read with a timeout. The cases cover
 * case-insensitive table matching, removal, notifications after writes on both the sync and async
 * refresh paths, and weak observers that are reached through a wrapper and dropped once their
 * target is collected.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using AndroidX.Room;
using Java.Lang;
using Xunit;

public class TrackerTests
{
    /// <summary>
    /// Each notification becomes one queue entry, with the table names sorted and joined by commas.
    /// Next waits up to five seconds.
    /// </summary>
    sealed class Heard (params string [] tables) : InvalidationTracker.Observer (tables)
    {
        public readonly BlockingCollection<string> Tables = new ();
        public override void OnInvalidated (ICollection<string?>? tables) => Tables.Add (string.Join (",", tables!.OrderBy (t => t)));
        public string? Next () => Tables.TryTake (out var t, TimeSpan.FromSeconds (5)) ? t : null;
    }

    [Fact]
    public void ObserversHearTheirOwnTablesUntilRemoved ()
    {
        var db = TestDatabase.Open ();
        var tracker = db.InvalidationTracker;
        var notes = new Heard ("notes");
        var both = new Heard ("NOTES", "tags");
        tracker.AddObserver (notes);
        tracker.AddObserver (both);

        // "Notes" matches the notes table whatever its case, and "other" matches no observer.
        tracker.NotifyObserversByTableNames ("Notes", "other");
        Assert.Equal ("notes", notes.Next ());
        // The observer gets the table name in its own spelling, "NOTES".
        Assert.Equal ("NOTES", both.Next ());
        tracker.RemoveObserver (notes);
        tracker.NotifyObserversByTableNames ("notes", "tags");
        Assert.Equal ("NOTES,tags", both.Next ());
        Assert.Empty (notes.Tables);

        // Observing a table the database does not have throws at once.
        Assert.Throws<IllegalArgumentException> (() => tracker.AddObserver (new Heard ("missing")));
    }

    [Fact]
    public void RefreshTellsOfWritesToObservedTables ()
    {
        var db = TestDatabase.Open ();
        var tracker = db.InvalidationTracker;
        // Opens the database, which starts the tracker, before any observer or write.
        db.Query ("SELECT 1", []);
        var notes = new Heard ("notes");
        tracker.AddObserver (notes);

        // A write to tags alone must not reach a notes observer. The Empty check below confirms
        // that only the later notes write was reported.
        db.Db.ExecSQL ("INSERT INTO tags VALUES ('x')");
        tracker.RefreshVersionsSync ();
        db.Db.ExecSQL ("INSERT INTO notes (text) VALUES ('a')");
        tracker.RefreshVersionsSync ();
        Assert.Equal ("notes", notes.Next ());
        Assert.Empty (notes.Tables);

        db.Db.ExecSQL ("UPDATE notes SET text = 'b'");
        tracker.RefreshVersionsAsync ();
        Assert.Equal ("notes", notes.Next ());
        // Once the asynchronous refresh has reported, no refresh is still pending.
        Assert.False (tracker.PendingRefresh!.Get ());

        // Clearing the tables is expected to notify without an explicit refresh.
        db.ClearAllTables ();
        Assert.Equal ("notes", notes.Next ());
        tracker.RemoveObserver (notes);
        db.Db.ExecSQL ("INSERT INTO notes (text) VALUES ('c')");
        tracker.RefreshVersionsSync ();
        // After removal, nothing arrives within 200 ms.
        Assert.Null (notes.Tables.TryTake (out var none, 200) ? none : null);
    }

    /// <summary>
    /// Records every observer registered, which exposes the object that AddWeakObserver actually
    /// adds.
    /// </summary>
    sealed class Logging (RoomDatabase db) : InvalidationTracker (db, "notes")
    {
        public readonly List<InvalidationTracker.Observer> Added = new ();
        public override void AddObserver (InvalidationTracker.Observer? observer)
        {
            Added.Add (observer!);
            base.AddObserver (observer);
        }
    }

    /// <summary>
    /// Kept out of line so the observer is referenced only inside this frame and becomes
    /// collectable once it returns.
    /// </summary>
    [MethodImpl (MethodImplOptions.NoInlining)]
    static WeakReference AddWeak (InvalidationTracker tracker, BlockingCollection<string> heard)
    {
        var observer = new Heard ("notes");
        tracker.AddWeakObserver (observer);
        tracker.NotifyObserversByTableNames ("notes");
        heard.Add (observer.Next ()!);
        return new WeakReference (observer);
    }

    [Fact]
    public void WeakObserversAreReachedThroughTheirWrapperAndDropped ()
    {
        var db = TestDatabase.Open ();
        var tracker = new Logging (db);
        var heard = new BlockingCollection<string> ();
        var weak = AddWeak (tracker, heard);
        Assert.Equal ("notes", heard.Take ());

        var wrapper = Assert.Single (tracker.Added);
        // What gets registered is a wrapper, not the caller's observer.
        Assert.IsNotType<Heard> (wrapper);
        // Up to five collections, stopping as soon as the observer is gone.
        for (int i = 0; i < 5 && weak.IsAlive; i++) {
            GC.Collect ();
            GC.WaitForPendingFinalizers ();
        }
        Assert.False (weak.IsAlive);
        // Calling the wrapper and notifying again after its target is collected must not throw.
        wrapper.OnInvalidated (new List<string?> { "notes" });
        tracker.NotifyObserversByTableNames ("notes");
    }
}
