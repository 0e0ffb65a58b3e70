/*
 * Exposes the Java configuration that RoomDatabase.init reads: created from .NET with everything
 * a database needs to open, and read back field by field by a subclass's CreateOpenHelper. Values
 * cross into Java as local references that are released once the constructor call ends.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace AndroidX.Room
{
    // Metadata.xml XPath class reference: path="/api/package[@name='androidx.room']/class[@name='DatabaseConfiguration']"
    [global::Android.Runtime.Register ("androidx/room/DatabaseConfiguration", DoNotGenerateAcw=true)]
    public class DatabaseConfiguration : global::Java.Lang.Object
    {
        // Metadata.xml XPath field reference: path="/api/package[@name='androidx.room']/class[@name='DatabaseConfiguration']/field[@name='name']"
        [Register ("name")]
        public string Name
        {
            get {
                const string __id = "name.Ljava/lang/String;";
                // The local reference from the field read is handed to GetString with
                // TransferLocalRef, which frees it, so it is not deleted here.
                var __v = _members.InstanceFields.GetObjectValue (__id, this);
                return JNIEnv.GetString (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='androidx.room']/class[@name='DatabaseConfiguration']/field[@name='migrationContainer']"
        [Register ("migrationContainer")]
        public global::AndroidX.Room.RoomDatabase.MigrationContainer MigrationContainer
        {
            get {
                const string __id = "migrationContainer.Landroidx/room/RoomDatabase$MigrationContainer;";
                var __v = _members.InstanceFields.GetObjectValue (__id, this);
                // TransferLocalRef gives the field's local reference to GetObject, which returns
                // the container's managed wrapper and releases the reference.
                return global::Java.Lang.Object.GetObject<global::AndroidX.Room.RoomDatabase.MigrationContainer> (__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='androidx.room']/class[@name='DatabaseConfiguration']/field[@name='requireMigration']"
        [Register ("requireMigration")]
        public bool RequireMigration
        {
            get {
                const string __id = "requireMigration.Z";
                // A boolean field is read as a plain value, so there is no reference to release.
                return _members.InstanceFields.GetBooleanValue (__id, this);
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
        /// Wraps a Java object that already exists without running the Java constructor; used when
        /// a DatabaseConfiguration made on the Java side reaches .NET.
        /// </summary>
        protected DatabaseConfiguration (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='androidx.room']/class[@name='DatabaseConfiguration']/constructor[@name='DatabaseConfiguration' and count(parameter)=10]"
        [Register (".ctor", "(Ljava/lang/String;Landroidx/room/RoomDatabase$MigrationContainer;Ljava/util/List;ZLandroidx/room/RoomDatabase$JournalMode;Ljava/util/concurrent/Executor;Ljava/util/concurrent/Executor;ZLjava/util/List;Ljava/util/List;)V", "")]
        public unsafe DatabaseConfiguration (string name, global::AndroidX.Room.RoomDatabase.MigrationContainer migrationContainer, global::System.Collections.Generic.IList<global::AndroidX.Room.RoomDatabase.Callback> callbacks, bool allowMainThreadQueries, global::AndroidX.Room.RoomDatabase.JournalMode journalMode, global::Java.Util.Concurrent.IExecutor queryExecutor, global::Java.Util.Concurrent.IExecutor transactionExecutor, bool requireMigration, global::System.Collections.Generic.IList<global::Java.Lang.Object> typeConverters, global::System.Collections.Generic.IList<global::AndroidX.Room.Migration.IAutoMigrationSpec> autoMigrationSpecs)
            : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            // The JNI descriptor of the ten-parameter Java constructor. __args below must fill its
            // slots in this order, with the two Z (boolean) slots at 3 and 7.
            const string __id = "(Ljava/lang/String;Landroidx/room/RoomDatabase$MigrationContainer;Ljava/util/List;ZLandroidx/room/RoomDatabase$JournalMode;Ljava/util/concurrent/Executor;Ljava/util/concurrent/Executor;ZLjava/util/List;Ljava/util/List;)V";

            // A nonzero Handle means this object was built for a Java instance that already
            // exists, so the Java constructor must not run a second time.
            if (Handle != IntPtr.Zero)
                return;

            // The string and the three lists are turned into new Java local references, which the
            // finally block deletes whatever the outcome.
            var native_name = JNIEnv.NewString (name);
            var native_callbacks = global::Android.Runtime.JavaList<global::AndroidX.Room.RoomDatabase.Callback>.ToLocalJniHandle (callbacks);
            var native_typeConverters = global::Android.Runtime.JavaList<global::Java.Lang.Object>.ToLocalJniHandle (typeConverters);
            var native_autoMigrationSpecs = global::Android.Runtime.JavaList<global::AndroidX.Room.Migration.IAutoMigrationSpec>.ToLocalJniHandle (autoMigrationSpecs);
            try {
                // Ten stack slots, one per Java parameter, valid only for the rest of this call.
                JniArgumentValue* __args = stackalloc JniArgumentValue [10];
                __args [0] = new JniArgumentValue (native_name);
                // Arguments that are already Java objects pass their own Handle, and null passes a
                // zero handle; these references belong to those objects and are not deleted here.
                __args [1] = new JniArgumentValue ((migrationContainer == null) ? IntPtr.Zero : ((global::Java.Lang.Object) migrationContainer).Handle);
                __args [2] = new JniArgumentValue (native_callbacks);
                __args [3] = new JniArgumentValue (allowMainThreadQueries);
                __args [4] = new JniArgumentValue ((journalMode == null) ? IntPtr.Zero : ((global::Java.Lang.Object) journalMode).Handle);
                __args [5] = new JniArgumentValue ((queryExecutor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) queryExecutor).Handle);
                __args [6] = new JniArgumentValue ((transactionExecutor == null) ? IntPtr.Zero : ((global::Java.Lang.Object) transactionExecutor).Handle);
                __args [7] = new JniArgumentValue (requireMigration);
                __args [8] = new JniArgumentValue (native_typeConverters);
                __args [9] = new JniArgumentValue (native_autoMigrationSpecs);
                // StartCreateInstance allocates the Java object, SetHandle binds it to this
                // wrapper, and FinishCreateInstance then runs the Java constructor with the same
                // arguments, so every reference in __args must stay valid until that call returns.
                var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, __args);
            } finally {
                // Only the four references made above are deleted. The wrapper objects whose
                // handles were passed are kept alive instead, so that their handles stay valid
                // until the Java call has finished.
                JNIEnv.DeleteLocalRef (native_name);
                JNIEnv.DeleteLocalRef (native_callbacks);
                JNIEnv.DeleteLocalRef (native_typeConverters);
                JNIEnv.DeleteLocalRef (native_autoMigrationSpecs);
                GC.KeepAlive (migrationContainer);
                GC.KeepAlive (journalMode);
                GC.KeepAlive (queryExecutor);
                GC.KeepAlive (transactionExecutor);
            }
        }

        /// <summary>
        /// Built once per class from the Java class name and this managed type; every field read
        /// and the constructor look up their keys in it.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("androidx/room/DatabaseConfiguration", typeof (DatabaseConfiguration));
    }
}
