/*
 * Checks Room's JournalMode enum and the path search of MigrationContainer. The migration tests
 * register steps in both directions and ask for paths between versions. They expect the longest
 * single jumps to be chosen, empty and null results for trivial and unreachable targets, and a
 * step with the same start and end to replace an earlier one.
 */
using System;
using System.Linq;
using AndroidX.Room;
using AndroidX.Sqlite.Db;
using Xunit;

public class MigrationTests
{
    /// <summary>
    /// Counts Migrate calls, which shows that the object found is the very one registered.
    /// </summary>
    sealed class Step (int start, int end) : AndroidX.Room.Migration.Migration (start, end)
    {
        public int Runs;
        public override void Migrate (ISupportSQLiteDatabase database) => Runs++;
    }

    [Fact]
    public void JournalModesAreTheThreeConstantsAndUnknownNamesAreRefused ()
    {
        Assert.True (RoomDatabase.JournalMode.ValueOf ("TRUNCATE") == RoomDatabase.JournalMode.Truncate);
        Assert.Equal (new [] { "AUTOMATIC", "TRUNCATE", "WRITE_AHEAD_LOGGING" }, RoomDatabase.JournalMode.Values ().Select (m => m.Name ()));
        Assert.Throws<Java.Lang.IllegalArgumentException> (() => RoomDatabase.JournalMode.ValueOf ("NOPE"));
    }

    [Fact]
    public void PathTakesTheFurthestJumpEachWay ()
    {
        var container = new RoomDatabase.MigrationContainer ();
        Step oneTwo = new (1, 2), twoThree = new (2, 3), oneThree = new (1, 3), threeOne = new (3, 1), threeTwo = new (3, 2), twoOne = new (2, 1);
        container.AddMigrations (oneTwo, twoThree, oneThree);
        // The array overload registers the two downward steps.
        container.AddMigrations (new [] { (AndroidX.Room.Migration.Migration) threeTwo, twoOne });

        // A direct 1→3 step is chosen over 1→2→3.
        var up = container.FindMigrationPath (1, 3);
        Assert.Same (oneThree, Assert.Single (up));
        up [0].Migrate (null!);
        Assert.Equal (1, oneThree.Runs);
        // Before 3→1 is added, the way down is 3→2 then 2→1.
        Assert.Equal (new AndroidX.Room.Migration.Migration [] { threeTwo, twoOne }, container.FindMigrationPath (3, 1));
        // The same start and end version gives an empty path, while an unreachable version gives
        // null.
        Assert.Empty (container.FindMigrationPath (2, 2));
        Assert.Null (container.FindMigrationPath (1, 4));
        Assert.True (container.Contains (2, 3));
        Assert.False (container.Contains (3, 1));

        // Once 3→1 exists, the downward path becomes that single step.
        container.AddMigrations (threeOne);
        Assert.Same (threeOne, Assert.Single (container.FindMigrationPath (3, 1)));
        var replacement = new Step (1, 3);
        // Same start and end as oneThree, so this step takes its place.
        container.AddMigrations (replacement);
        Assert.Same (replacement, Assert.Single (container.FindMigrationPath (1, 3)));
        Assert.Equal ((1, 3), (replacement.StartVersion, replacement.EndVersion));
    }
}
