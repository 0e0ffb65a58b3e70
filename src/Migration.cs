/*
 * Exposes the Java migration base class and the auto-migration spec interface to .NET, in the
 * same forwarding style as RoomDatabase: members go through the _members table by their Java name
 * and JNI signature, and the abstract migrate is routed to a managed override through its
 * connector.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace AndroidX.Room.Migration
{
    // Metadata.xml XPath class reference: path="/api/package[@name='androidx.room.migration']/class[@name='Migration']"
    [global::Android.Runtime.Register ("androidx/room/migration/Migration", DoNotGenerateAcw=true)]
    public abstract class Migration : global::Java.Lang.Object
    {
        // Metadata.xml XPath field reference: path="/api/package[@name='androidx.room.migration']/class[@name='Migration']/field[@name='endVersion']"
        [Register ("endVersion")]
        public int EndVersion
        {
            get {
                const string __id = "endVersion.I";
                // Each read goes through the member table to the Java field; nothing is cached on
                // the .NET side.
                return _members.InstanceFields.GetInt32Value (__id, this);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='androidx.room.migration']/class[@name='Migration']/field[@name='startVersion']"
        [Register ("startVersion")]
        public int StartVersion
        {
            get {
                const string __id = "startVersion.I";
                return _members.InstanceFields.GetInt32Value (__id, this);
            }
        }

        internal static new IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java migration without running the Java constructor.
        /// </summary>
        protected Migration (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='androidx.room.migration']/class[@name='Migration']/constructor[@name='Migration' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
        [Register (".ctor", "(II)V", "")]
        public unsafe Migration (int startVersion, int endVersion) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "(II)V";

            // Nonzero means the Java object already exists, so the Java constructor must not run
            // again.
            if (Handle != IntPtr.Zero)
                return;

            JniArgumentValue* __args = stackalloc JniArgumentValue [2];
            __args [0] = new JniArgumentValue (startVersion);
            __args [1] = new JniArgumentValue (endVersion);
            // Allocate, bind the handle, then run the Java constructor with the two versions,
            // which is where StartVersion and EndVersion get their values.
            var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
        }

        /// <summary>
        /// The delegate is created on the first request and reused afterwards. The runtime reaches
        /// this handler through the name given in Migrate's Register attribute.
        /// </summary>
        static Delegate cb_migrate_Landroidx_sqlite_db_SupportSQLiteDatabase_;
#pragma warning disable 0169
        static Delegate GetMigrate_Landroidx_sqlite_db_SupportSQLiteDatabase_Handler ()
        {
            if (cb_migrate_Landroidx_sqlite_db_SupportSQLiteDatabase_ == null)
                cb_migrate_Landroidx_sqlite_db_SupportSQLiteDatabase_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Migrate_Landroidx_sqlite_db_SupportSQLiteDatabase_);
            return cb_migrate_Landroidx_sqlite_db_SupportSQLiteDatabase_;
        }

        /// <summary>
        /// The entry point from Java into .NET. The references belong to the Java caller, so both
        /// are looked up with DoNotTransfer. The virtual Migrate call then runs a subclass's
        /// override, for example Sql.Migrate.
        /// </summary>
        static void n_Migrate_Landroidx_sqlite_db_SupportSQLiteDatabase_ (IntPtr jnienv, IntPtr native__this, IntPtr native_database)
        {
            global::AndroidX.Room.Migration.Migration __this = global::Java.Lang.Object.GetObject<global::AndroidX.Room.Migration.Migration> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::AndroidX.Sqlite.Db.ISupportSQLiteDatabase database = global::Java.Lang.Object.GetObject<global::AndroidX.Sqlite.Db.ISupportSQLiteDatabase> (native_database, JniHandleOwnership.DoNotTransfer);
            __this.Migrate (database);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='androidx.room.migration']/class[@name='Migration']/method[@name='migrate' and count(parameter)=1 and parameter[1][@type='androidx.sqlite.db.SupportSQLiteDatabase']]"
        [Register ("migrate", "(Landroidx/sqlite/db/SupportSQLiteDatabase;)V", "GetMigrate_Landroidx_sqlite_db_SupportSQLiteDatabase_Handler")]
        public abstract void Migrate (global::AndroidX.Sqlite.Db.ISupportSQLiteDatabase database);

        static readonly JniPeerMembers _members = new XAPeerMembers ("androidx/room/migration/Migration", typeof (Migration));
    }

    [global::Android.Runtime.Register ("androidx/room/migration/Migration", DoNotGenerateAcw=true)]
    internal class MigrationInvoker : Migration
    {
        public MigrationInvoker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        [Register ("migrate", "(Landroidx/sqlite/db/SupportSQLiteDatabase;)V", "GetMigrate_Landroidx_sqlite_db_SupportSQLiteDatabase_Handler")]
        public override unsafe void Migrate (global::AndroidX.Sqlite.Db.ISupportSQLiteDatabase database)
        {
            const string __id = "migrate.(Landroidx/sqlite/db/SupportSQLiteDatabase;)V";
            try {
                JniArgumentValue* __args = stackalloc JniArgumentValue [1];
                // A null database becomes a zero handle; KeepAlive keeps a non-null one valid
                // until the Java call returns.
                __args [0] = new JniArgumentValue ((database == null) ? IntPtr.Zero : ((global::Java.Lang.Object) database).Handle);
                _members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
            } finally {
                GC.KeepAlive (database);
            }
        }

        /// <summary>
        /// A separate table whose managed type is MigrationInvoker, so ThresholdType reports the
        /// invoker rather than Migration.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("androidx/room/migration/Migration", typeof (MigrationInvoker));
    }

    // Metadata.xml XPath interface reference: path="/api/package[@name='androidx.room.migration']/interface[@name='AutoMigrationSpec']"
    [Register ("androidx/room/migration/AutoMigrationSpec", "", "AndroidX.Room.Migration.IAutoMigrationSpecInvoker")]
    public partial interface IAutoMigrationSpec : global::Android.Runtime.IJavaObject
    {
    }
}
