/*
 * Exposes a Java database base class and its nested callback, journal-mode and migration types to
 * .NET by forwarding each member through JNI. Every call builds a key of the Java member name plus
 * its JNI signature and hands it, with arguments packed into a stack array, to the shared _members
 * table, which resolves and invokes the Java member. Overridable members also have a static
 * handler getter and an n_ callback: Java invokes the callback, which finds the managed peer and
 * calls the managed member, so .NET overrides run when Java code calls them. Local references made
 * for arguments are deleted afterwards, and GC.KeepAlive holds argument wrappers until each call
 * ends.
 */
using Android.Runtime;
using System;
using System.Collections.Generic;
using Java.Interop;

namespace AndroidX.Room
{
    // Metadata.xml XPath class reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase']"
    [global::Android.Runtime.Register("androidx/room/RoomDatabase", DoNotGenerateAcw = true)]
    public abstract class RoomDatabase : global::Java.Lang.Object
    {
        // Metadata.xml XPath field reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase']/field[@name='mCallbacks']"
        [Register("mCallbacks")]
        protected global::System.Collections.IList MCallbacks
        {
            get
            {
                // The key is the Java field name, a dot, then the field's JNI type descriptor; if
                // it does not match a real field of the Java class, the lookup fails at run time
                // instead of at build time.
                const string __id = "mCallbacks.Ljava/util/List;";
                // The field is read from Java on every access and nothing is cached on the managed
                // side, so two reads can return different lists if Java code reassigned the field
                // in between.
                var __v = _members.InstanceFields.GetObjectValue(__id, this);
                // TransferLocalRef hands the local reference from GetObjectValue over to the new
                // wrapper, so this getter must not delete it; the returned IList is backed by the
                // Java list, so edits made through it act on the list the field holds.
                return global::Android.Runtime.JavaList.FromJniHandle(__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                const string __id = "mCallbacks.Ljava/util/List;";
                // The setter owns the local reference that ToLocalJniHandle returns, which is why
                // the finally block deletes it even when SetValue throws.
                var __val = global::Android.Runtime.JavaList.ToLocalJniHandle (value);
                try {
                    // Once SetValue has stored the reference, the Java field keeps the list
                    // reachable by itself, so deleting the local reference afterwards does not
                    // clear the field.
                    _members.InstanceFields.SetValue(__id, this, new JniObjectReference(__val));
                } finally {
                    // JNI local references use a limited per-thread table, so leaking one on each
                    // assignment would pile up on a thread that stays in managed code for a long
                    // time.
                    JNIEnv.DeleteLocalRef (__val);
                }
            }
        }

        // Metadata.xml XPath field reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase']/field[@name='mDatabase']"
        [Register("mDatabase")]
        protected global::AndroidX.Sqlite.Db.ISupportSQLiteDatabase MDatabase
        {
            get
            {
                const string __id = "mDatabase.Landroidx/sqlite/db/SupportSQLiteDatabase;";
                // Reads the Java object currently stored in mDatabase; the value is fetched fresh
                // from Java on every get.
                var __v = _members.InstanceFields.GetObjectValue(__id, this);
                // A null Java field yields a zero handle, which GetObject turns into null, so
                // callers must expect null before the field has been assigned.
                return global::Java.Lang.Object.GetObject<global::AndroidX.Sqlite.Db.ISupportSQLiteDatabase>(__v.Handle, JniHandleOwnership.TransferLocalRef);
            }
            set
            {
                const string __id = "mDatabase.Landroidx/sqlite/db/SupportSQLiteDatabase;";
                // The local reference is owned by this setter and is released in the finally block
                // whether or not SetValue succeeds.
                var __val = JNIEnv.ToLocalJniHandle (value);
                try {
                    _members.InstanceFields.SetValue(__id, this, new JniObjectReference(__val));
                } finally {
                    JNIEnv.DeleteLocalRef (__val);
                }
            }
        }

        /// <summary>
        /// Returns the JNI handle of the Java class androidx/room/RoomDatabase; new hides the base
        /// class member of the same name so code in this type gets this class, not
        /// java.lang.Object.
        /// </summary>
        internal static new IntPtr class_ref
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        /// <summary>
        /// Gives base class code this type's member table, so member lookups done by
        /// Java.Lang.Object resolve against RoomDatabase rather than java.lang.Object.
        /// </summary>
        public override global::Java.Interop.JniPeerMembers JniPeerMembers
        {
            get { return _members; }
        }

        /// <summary>
        /// Together with ThresholdType, tells the runtime which Java class and managed type this
        /// binding stands for, so it can tell whether an instance belongs to this exact type or to
        /// a subclass when choosing how to dispatch a virtual call.
        /// </summary>
        protected override IntPtr ThresholdClass
        {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        protected override global::System.Type ThresholdType
        {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Wraps an existing Java object; transfer states whether the new wrapper takes over
        /// javaReference or only borrows it. The parameterless constructor creates one.
        /// </summary>
        protected RoomDatabase(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {}

        // Metadata.xml XPath constructor reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase']/constructor[@name='RoomDatabase' and count(parameter)=0]"
        [Register (".ctor", "()V", "")]
        public unsafe RoomDatabase () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            const string __id = "()V";

            if (Handle != IntPtr.Zero)
                return;

            var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
            SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
            _members.InstanceMethods.FinishCreateInstance (__id, this, null);
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase']/method[@name='clearAllTables' and count(parameter)=0]"
        [Register ("clearAllTables", "()V", "GetClearAllTablesHandler")]
        public abstract void ClearAllTables ();

        // Metadata.xml XPath method reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase']/method[@name='createInvalidationTracker' and count(parameter)=0]"
        [Register ("createInvalidationTracker", "()Landroidx/room/InvalidationTracker;", "GetCreateInvalidationTrackerHandler")]
        protected abstract global::AndroidX.Room.InvalidationTracker CreateInvalidationTracker ();

        // Metadata.xml XPath method reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase']/method[@name='createOpenHelper' and count(parameter)=1 and parameter[1][@type='androidx.room.DatabaseConfiguration']]"
        [Register ("createOpenHelper", "(Landroidx/room/DatabaseConfiguration;)Landroidx/sqlite/db/SupportSQLiteOpenHelper;", "GetCreateOpenHelper_Landroidx_room_DatabaseConfiguration_Handler")]
        protected abstract global::AndroidX.Sqlite.Db.ISupportSQLiteOpenHelper CreateOpenHelper (global::AndroidX.Room.DatabaseConfiguration config);

        /// <summary>
        /// Not virtual and registered with an empty connector, so Java never routes
        /// getAutoMigrationSpecs or setAutoMigrationSpecs into managed code and a subclass cannot
        /// replace them.
        /// </summary>
        protected unsafe global::System.Collections.Generic.IDictionary<global::Java.Lang.Class, global::AndroidX.Room.Migration.IAutoMigrationSpec> AutoMigrationSpecs
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase']/method[@name='getAutoMigrationSpecs' and count(parameter)=0]"
            [Register ("getAutoMigrationSpecs", "()Ljava/util/Map;", "")]
            get {
                const string __id = "getAutoMigrationSpecs.()Ljava/util/Map;";
        		// A nonvirtual invoke runs the getter as declared on RoomDatabase even when the
        		// Java object belongs to a subclass that overrides it; the null argument pointer
        		// matches the empty parameter list in the signature.
        		var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
        		// The Java Map is wrapped as an IDictionary whose keys are Java Class objects; the
        		// wrapper takes over the returned local reference.
        		return global::Android.Runtime.JavaDictionary<global::Java.Lang.Class, global::AndroidX.Room.Migration.IAutoMigrationSpec>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
            // Metadata.xml XPath method reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase']/method[@name='setAutoMigrationSpecs' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.Class&lt;? extends androidx.room.migration.AutoMigrationSpec&gt;, androidx.room.migration.AutoMigrationSpec&gt;']]"
            [Register ("setAutoMigrationSpecs", "(Ljava/util/Map;)V", "")]
            set {
                const string __id = "setAutoMigrationSpecs.(Ljava/util/Map;)V";
                // The dictionary is turned into a Java map handle that this setter owns and
                // releases in the finally block.
                var native_value = global::Android.Runtime.JavaDictionary<global::Java.Lang.Class, global::AndroidX.Room.Migration.IAutoMigrationSpec>.ToLocalJniHandle (value);
                try {
        		    // stackalloc places the single argument slot on the stack; it lives only for
        		    // this call, so no heap allocation or pinning is needed.
        		    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        		    __args [0] = new JniArgumentValue (native_value);
            	    _members.InstanceMethods.InvokeNonvirtualVoidMethod (__id, this, __args);
			    } finally {
                    JNIEnv.DeleteLocalRef (native_value);
                    // Keeps value reachable until Java has finished with the call, so its wrapper
                    // cannot be collected and its handle released mid-call.
                    GC.KeepAlive (value);
                }
            }
        }

        /// <summary>
        /// Read-only and not virtual; the getter always runs the Java implementation on
        /// RoomDatabase, and the string keys come straight from the Java map.
        /// </summary>
        public unsafe global::System.Collections.Generic.IDictionary<string, global::Java.Lang.Object> BackingFieldMap
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase']/method[@name='getBackingFieldMap' and count(parameter)=0]"
            [Register ("getBackingFieldMap", "()Ljava/util/Map;", "")]
            get {
                const string __id = "getBackingFieldMap.()Ljava/util/Map;";
        		var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
        		return global::Android.Runtime.JavaDictionary<string, global::Java.Lang.Object>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
        }

        /// <summary>
        /// One cached delegate per Java method a managed subclass may override; each is created by
        /// its handler getter on first request and reused after that, and holding it in a static
        /// field keeps the delegate alive while Java can still call through it.
        /// </summary>
        static Delegate cb_getInvalidationTracker;
        static Delegate cb_isOpen;
        static Delegate cb_getOpenHelper;
        static Delegate cb_getQueryExecutor;
        static Delegate cb_getRequiredAutoMigrationSpecs;
        static Delegate cb_getRequiredTypeConverters;
        static Delegate cb_getTransactionExecutor;
        static Delegate cb_assertNotMainThread;
        static Delegate cb_assertNotSuspendingTransaction;
        static Delegate cb_beginTransaction;
        static Delegate cb_clearAllTables;
        static Delegate cb_close;
        static Delegate cb_compileStatement_Ljava_lang_String_;
        static Delegate cb_createInvalidationTracker;
        static Delegate cb_createOpenHelper_Landroidx_room_DatabaseConfiguration_;
        static Delegate cb_endTransaction;
        static Delegate cb_getAutoMigrations_Ljava_util_Map_;
        static Delegate cb_getTypeConverter_Ljava_lang_Class_;
        static Delegate cb_inTransaction;
        static Delegate cb_init_Landroidx_room_DatabaseConfiguration_;
        static Delegate cb_internalInitInvalidationTracker_Landroidx_sqlite_db_SupportSQLiteDatabase_;
        static Delegate cb_query_Landroidx_sqlite_db_SupportSQLiteQuery_Landroid_os_CancellationSignal_;
        static Delegate cb_query_Ljava_lang_String_arrayLjava_lang_Object_;
        static Delegate cb_runInTransaction_Ljava_lang_Runnable_;
        static Delegate cb_runInTransaction_Ljava_util_concurrent_Callable_;
        static Delegate cb_setTransactionSuccessful;
#pragma warning disable 0169
        /// <summary>
        /// The Register attribute on InvalidationTracker names this getter; the runtime calls it
        /// when binding Java methods for a managed subclass and attaches the returned delegate to
        /// getInvalidationTracker.
        /// </summary>
        static Delegate GetGetInvalidationTrackerHandler ()
        {
            if (cb_getInvalidationTracker == null)
                cb_getInvalidationTracker = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetInvalidationTracker);
            return cb_getInvalidationTracker;
        }

        /// <summary>
        /// Entry point Java uses when it calls getInvalidationTracker on an object with a managed
        /// peer.
        /// </summary>
        static IntPtr n_GetInvalidationTracker (IntPtr jnienv, IntPtr native__this)
        {
            // DoNotTransfer is used because native__this belongs to the JNI call frame; the
            // wrapper must borrow it, not delete it.
            global::AndroidX.Room.RoomDatabase __this = global::Java.Lang.Object.GetObject<global::AndroidX.Room.RoomDatabase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Reading the virtual property returns a managed subclass's override when there is
            // one; ToLocalJniHandle gives Java a new local reference as the method's return value.
            return JNIEnv.ToLocalJniHandle (__this.InvalidationTracker);
        }
#pragma warning restore 0169

        /// <summary>
        /// Virtual so a subclass can replace the value Java sees through n_GetInvalidationTracker;
        /// the default body just forwards to the Java getter.
        /// </summary>
        public virtual unsafe global::AndroidX.Room.InvalidationTracker InvalidationTracker
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase']/method[@name='getInvalidationTracker' and count(parameter)=0]"
            [Register ("getInvalidationTracker", "()Landroidx/room/InvalidationTracker;", "GetGetInvalidationTrackerHandler")]
            get {
                const string __id = "getInvalidationTracker.()Landroidx/room/InvalidationTracker;";
        		// The virtual invoke lets the runtime pick between dispatching on the Java object
        		// and calling RoomDatabase's own method, based on ThresholdType and
        		// ThresholdClass.
        		var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
        		return global::Java.Lang.Object.GetObject<global::AndroidX.Room.InvalidationTracker> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
        }

#pragma warning disable 0169
        static Delegate GetIsOpenHandler ()
        {
            if (cb_isOpen == null)
                cb_isOpen = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_IsOpen);
            return cb_isOpen;
        }

        /// <summary>
        /// A boolean passes through JNI as a plain value, so unlike the object callbacks nothing is
        /// converted to or from a handle.
        /// </summary>
        static bool n_IsOpen (IntPtr jnienv, IntPtr native__this)
        {
            global::AndroidX.Room.RoomDatabase __this = global::Java.Lang.Object.GetObject<global::AndroidX.Room.RoomDatabase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.IsOpen;
        }
#pragma warning restore 0169

        public virtual unsafe bool IsOpen
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase']/method[@name='isOpen' and count(parameter)=0]"
            [Register ("isOpen", "()Z", "GetIsOpenHandler")]
            get {
                // In "()Z" the empty parentheses mean no parameters and Z means a boolean result,
                // so the argument pointer below is null.
                const string __id = "isOpen.()Z";
        		return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
			}
        }

#pragma warning disable 0169
        static Delegate GetGetOpenHelperHandler ()
        {
            if (cb_getOpenHelper == null)
                cb_getOpenHelper = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetOpenHelper);
            return cb_getOpenHelper;
        }

        /// <summary>
        /// Java calls this for getOpenHelper; the managed OpenHelper value, possibly a subclass
        /// override, is returned as a new local reference.
        /// </summary>
        static IntPtr n_GetOpenHelper (IntPtr jnienv, IntPtr native__this)
        {
            global::AndroidX.Room.RoomDatabase __this = global::Java.Lang.Object.GetObject<global::AndroidX.Room.RoomDatabase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.OpenHelper);
        }
#pragma warning restore 0169

        public virtual unsafe global::AndroidX.Sqlite.Db.ISupportSQLiteOpenHelper OpenHelper
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase']/method[@name='getOpenHelper' and count(parameter)=0]"
            [Register ("getOpenHelper", "()Landroidx/sqlite/db/SupportSQLiteOpenHelper;", "GetGetOpenHelperHandler")]
            get {
                const string __id = "getOpenHelper.()Landroidx/sqlite/db/SupportSQLiteOpenHelper;";
        		var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
        		// The helper wrapper takes over the returned local reference; a null result from
        		// Java becomes null here.
        		return global::Java.Lang.Object.GetObject<global::AndroidX.Sqlite.Db.ISupportSQLiteOpenHelper> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
        }

#pragma warning disable 0169
        static Delegate GetGetQueryExecutorHandler ()
        {
            if (cb_getQueryExecutor == null)
                cb_getQueryExecutor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetQueryExecutor);
            return cb_getQueryExecutor;
        }

        /// <summary>
        /// Java calls this for getQueryExecutor and receives whatever executor the managed property
        /// returns.
        /// </summary>
        static IntPtr n_GetQueryExecutor (IntPtr jnienv, IntPtr native__this)
        {
            global::AndroidX.Room.RoomDatabase __this = global::Java.Lang.Object.GetObject<global::AndroidX.Room.RoomDatabase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.QueryExecutor);
        }
#pragma warning restore 0169

        public virtual unsafe global::Java.Util.Concurrent.IExecutor QueryExecutor
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase']/method[@name='getQueryExecutor' and count(parameter)=0]"
            [Register ("getQueryExecutor", "()Ljava/util/concurrent/Executor;", "GetGetQueryExecutorHandler")]
            get {
                // The signature says the Java method returns java.util.concurrent.Executor, which
                // is surfaced here as IExecutor.
                const string __id = "getQueryExecutor.()Ljava/util/concurrent/Executor;";
        		var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
        		return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.IExecutor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
        }

#pragma warning disable 0169
        static Delegate GetGetRequiredAutoMigrationSpecsHandler ()
        {
            if (cb_getRequiredAutoMigrationSpecs == null)
                cb_getRequiredAutoMigrationSpecs = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRequiredAutoMigrationSpecs);
            return cb_getRequiredAutoMigrationSpecs;
        }

        /// <summary>
        /// Returns the managed RequiredAutoMigrationSpecs to Java.
        /// </summary>
        static IntPtr n_GetRequiredAutoMigrationSpecs (IntPtr jnienv, IntPtr native__this)
        {
            global::AndroidX.Room.RoomDatabase __this = global::Java.Lang.Object.GetObject<global::AndroidX.Room.RoomDatabase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Java's signature returns a Set, so the managed ICollection is passed back through
            // JavaSet, not as a generic object handle.
            return global::Android.Runtime.JavaSet<global::Java.Lang.Class>.ToLocalJniHandle (__this.RequiredAutoMigrationSpecs);
        }
#pragma warning restore 0169

        public virtual unsafe global::System.Collections.Generic.ICollection<global::Java.Lang.Class> RequiredAutoMigrationSpecs
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase']/method[@name='getRequiredAutoMigrationSpecs' and count(parameter)=0]"
            [Register ("getRequiredAutoMigrationSpecs", "()Ljava/util/Set;", "GetGetRequiredAutoMigrationSpecsHandler")]
            get {
                const string __id = "getRequiredAutoMigrationSpecs.()Ljava/util/Set;";
        		var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
        		// The Java set is wrapped as an ICollection of Class objects and the wrapper takes
        		// over the returned local reference.
        		return global::Android.Runtime.JavaSet<global::Java.Lang.Class>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
        }

#pragma warning disable 0169
        static Delegate GetGetRequiredTypeConvertersHandler ()
        {
            if (cb_getRequiredTypeConverters == null)
                cb_getRequiredTypeConverters = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetRequiredTypeConverters);
            return cb_getRequiredTypeConverters;
        }

        /// <summary>
        /// Returns the managed RequiredTypeConverters to Java.
        /// </summary>
        static IntPtr n_GetRequiredTypeConverters (IntPtr jnienv, IntPtr native__this)
        {
            global::AndroidX.Room.RoomDatabase __this = global::Java.Lang.Object.GetObject<global::AndroidX.Room.RoomDatabase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // Both levels of the nested type matter: the map's values are lists of Class objects,
            // and JavaDictionary must turn the whole structure into a Java Map for the declared
            // signature.
            return global::Android.Runtime.JavaDictionary<global::Java.Lang.Class, global::System.Collections.Generic.IList<global::Java.Lang.Class>>.ToLocalJniHandle (__this.RequiredTypeConverters);
        }
#pragma warning restore 0169

        /// <summary>
        /// Protected virtual so only subclasses read or replace it; Java still reaches an override
        /// through n_GetRequiredTypeConverters.
        /// </summary>
        protected virtual unsafe global::System.Collections.Generic.IDictionary<global::Java.Lang.Class, global::System.Collections.Generic.IList<global::Java.Lang.Class>> RequiredTypeConverters
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase']/method[@name='getRequiredTypeConverters' and count(parameter)=0]"
            [Register ("getRequiredTypeConverters", "()Ljava/util/Map;", "GetGetRequiredTypeConvertersHandler")]
            get {
                const string __id = "getRequiredTypeConverters.()Ljava/util/Map;";
        		var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
        		return global::Android.Runtime.JavaDictionary<global::Java.Lang.Class, global::System.Collections.Generic.IList<global::Java.Lang.Class>>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
        }

        /// <summary>
        /// Returns the Java ThreadLocal object itself, not its value; reading through it gives the
        /// value for whichever Java thread performs the read. It is not virtual and Java never
        /// calls back into managed code for it.
        /// </summary>
        public unsafe global::Java.Lang.ThreadLocal SuspendingTransactionId
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase']/method[@name='getSuspendingTransactionId' and count(parameter)=0]"
            [Register ("getSuspendingTransactionId", "()Ljava/lang/ThreadLocal;", "")]
            get {
                const string __id = "getSuspendingTransactionId.()Ljava/lang/ThreadLocal;";
        		var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, null);
        		return global::Java.Lang.Object.GetObject<global::Java.Lang.ThreadLocal> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
        }

#pragma warning disable 0169
        static Delegate GetGetTransactionExecutorHandler ()
        {
            if (cb_getTransactionExecutor == null)
                cb_getTransactionExecutor = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_GetTransactionExecutor);
            return cb_getTransactionExecutor;
        }

        /// <summary>
        /// Java calls this for getTransactionExecutor and receives the managed TransactionExecutor.
        /// </summary>
        static IntPtr n_GetTransactionExecutor (IntPtr jnienv, IntPtr native__this)
        {
            global::AndroidX.Room.RoomDatabase __this = global::Java.Lang.Object.GetObject<global::AndroidX.Room.RoomDatabase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.TransactionExecutor);
        }
#pragma warning restore 0169

        public virtual unsafe global::Java.Util.Concurrent.IExecutor TransactionExecutor
        {
            // Metadata.xml XPath method reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase']/method[@name='getTransactionExecutor' and count(parameter)=0]"
            [Register ("getTransactionExecutor", "()Ljava/util/concurrent/Executor;", "GetGetTransactionExecutorHandler")]
            get {
                const string __id = "getTransactionExecutor.()Ljava/util/concurrent/Executor;";
        		// A new local reference to the executor comes back and is handed to the wrapper
        		// below.
        		var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
        		return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.IExecutor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
        }

#pragma warning disable 0169
        static Delegate GetAssertNotMainThreadHandler ()
        {
            if (cb_assertNotMainThread == null)
                cb_assertNotMainThread = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_AssertNotMainThread);
            return cb_assertNotMainThread;
        }

        /// <summary>
        /// Lets a managed override of AssertNotMainThread run whenever Java calls
        /// assertNotMainThread.
        /// </summary>
        static void n_AssertNotMainThread (IntPtr jnienv, IntPtr native__this)
        {
            global::AndroidX.Room.RoomDatabase __this = global::Java.Lang.Object.GetObject<global::AndroidX.Room.RoomDatabase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.AssertNotMainThread ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase']/method[@name='assertNotMainThread' and count(parameter)=0]"
        [Register ("assertNotMainThread", "()V", "GetAssertNotMainThreadHandler")]
        public virtual unsafe void AssertNotMainThread ()
        {
            const string __id = "assertNotMainThread.()V";
            // No arguments, so the argument pointer is null; if the Java method throws, the
            // exception surfaces in .NET from this invoke.
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
        }

#pragma warning disable 0169
        static Delegate GetAssertNotSuspendingTransactionHandler ()
        {
            if (cb_assertNotSuspendingTransaction == null)
                cb_assertNotSuspendingTransaction = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_AssertNotSuspendingTransaction);
            return cb_assertNotSuspendingTransaction;
        }

        /// <summary>
        /// Routes Java calls of assertNotSuspendingTransaction to the managed member, including any
        /// override.
        /// </summary>
        static void n_AssertNotSuspendingTransaction (IntPtr jnienv, IntPtr native__this)
        {
            global::AndroidX.Room.RoomDatabase __this = global::Java.Lang.Object.GetObject<global::AndroidX.Room.RoomDatabase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.AssertNotSuspendingTransaction ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase']/method[@name='assertNotSuspendingTransaction' and count(parameter)=0]"
        [Register ("assertNotSuspendingTransaction", "()V", "GetAssertNotSuspendingTransactionHandler")]
        public virtual unsafe void AssertNotSuspendingTransaction ()
        {
            const string __id = "assertNotSuspendingTransaction.()V";
            // Forwards to Java with no arguments; any exception thrown by the Java check
            // propagates out of this call.
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
        }

#pragma warning disable 0169
        static Delegate GetBeginTransactionHandler ()
        {
            if (cb_beginTransaction == null)
                cb_beginTransaction = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_BeginTransaction);
            return cb_beginTransaction;
        }

        /// <summary>
        /// Java's beginTransaction reaches a managed override through this callback.
        /// </summary>
        static void n_BeginTransaction (IntPtr jnienv, IntPtr native__this)
        {
            global::AndroidX.Room.RoomDatabase __this = global::Java.Lang.Object.GetObject<global::AndroidX.Room.RoomDatabase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.BeginTransaction ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase']/method[@name='beginTransaction' and count(parameter)=0]"
        [Register ("beginTransaction", "()V", "GetBeginTransactionHandler")]
        public virtual unsafe void BeginTransaction ()
        {
            // Each transaction member here forwards independently; nothing in this class tracks
            // nesting or checks that BeginTransaction is matched by EndTransaction, so pairing is
            // up to the caller.
            const string __id = "beginTransaction.()V";
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
        }

#pragma warning disable 0169
        /// <summary>
        /// ClearAllTables is abstract in C#, so this handler and n_ClearAllTables are the only link
        /// from Java's clearAllTables to a subclass's implementation; there is no managed body that
        /// forwards to Java.
        /// </summary>
        static Delegate GetClearAllTablesHandler ()
        {
            if (cb_clearAllTables == null)
                cb_clearAllTables = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_ClearAllTables);
            return cb_clearAllTables;
        }

        /// <summary>
        /// The peer is resolved as RoomDatabase, so the call lands on the concrete subclass's
        /// override of the abstract method.
        /// </summary>
        static void n_ClearAllTables (IntPtr jnienv, IntPtr native__this)
        {
            global::AndroidX.Room.RoomDatabase __this = global::Java.Lang.Object.GetObject<global::AndroidX.Room.RoomDatabase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.ClearAllTables ();
        }
#pragma warning restore 0169

#pragma warning disable 0169
        static Delegate GetCloseHandler ()
        {
            if (cb_close == null)
                cb_close = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_Close);
            return cb_close;
        }

        /// <summary>
        /// Java's close reaches the managed Close, so a subclass override runs even when Java code
        /// closes the database.
        /// </summary>
        static void n_Close (IntPtr jnienv, IntPtr native__this)
        {
            global::AndroidX.Room.RoomDatabase __this = global::Java.Lang.Object.GetObject<global::AndroidX.Room.RoomDatabase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.Close ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase']/method[@name='close' and count(parameter)=0]"
        [Register ("close", "()V", "GetCloseHandler")]
        public virtual unsafe void Close ()
        {
            const string __id = "close.()V";
            // Forwards to Java's close with no arguments.
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
        }

#pragma warning disable 0169
        static Delegate GetCompileStatement_Ljava_lang_String_Handler ()
        {
            if (cb_compileStatement_Ljava_lang_String_ == null)
                cb_compileStatement_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CompileStatement_Ljava_lang_String_);
            return cb_compileStatement_Ljava_lang_String_;
        }

        /// <summary>
        /// Called by Java for compileStatement; the SQL text comes in as a Java string handle.
        /// </summary>
        static IntPtr n_CompileStatement_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_sql)
        {
            global::AndroidX.Room.RoomDatabase __this = global::Java.Lang.Object.GetObject<global::AndroidX.Room.RoomDatabase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // GetString copies the Java string into a .NET string; DoNotTransfer leaves native_sql
            // owned by the JNI frame.
            string sql = JNIEnv.GetString (native_sql, JniHandleOwnership.DoNotTransfer);
            // The statement returned by the managed method goes back to Java as a new local
            // reference.
            return JNIEnv.ToLocalJniHandle (__this.CompileStatement (sql));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase']/method[@name='compileStatement' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register ("compileStatement", "(Ljava/lang/String;)Landroidx/sqlite/db/SupportSQLiteStatement;", "GetCompileStatement_Ljava_lang_String_Handler")]
        public virtual unsafe global::AndroidX.Sqlite.Db.ISupportSQLiteStatement CompileStatement (string sql)
        {
            const string __id = "compileStatement.(Ljava/lang/String;)Landroidx/sqlite/db/SupportSQLiteStatement;";
            // NewString makes a Java string from sql as a local reference owned by this method.
            var native_sql = JNIEnv.NewString (sql);
            try {
        		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        		__args [0] = new JniArgumentValue (native_sql);
        		var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
        		// The statement wrapper takes over the returned local reference, so only the
        		// string reference is deleted in finally.
        		return global::Java.Lang.Object.GetObject<global::AndroidX.Sqlite.Db.ISupportSQLiteStatement> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
                        // Runs even if the Java call throws, so the string reference never
                        // outlives the call.
                        JNIEnv.DeleteLocalRef (native_sql);
            }
        }

#pragma warning disable 0169
        /// <summary>
        /// CreateInvalidationTracker is abstract; this handler links Java's
        /// createInvalidationTracker to the subclass implementation.
        /// </summary>
        static Delegate GetCreateInvalidationTrackerHandler ()
        {
            if (cb_createInvalidationTracker == null)
                cb_createInvalidationTracker = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_L) n_CreateInvalidationTracker);
            return cb_createInvalidationTracker;
        }

        /// <summary>
        /// Calls the subclass's tracker factory and returns its result to Java as a new local
        /// reference.
        /// </summary>
        static IntPtr n_CreateInvalidationTracker (IntPtr jnienv, IntPtr native__this)
        {
            global::AndroidX.Room.RoomDatabase __this = global::Java.Lang.Object.GetObject<global::AndroidX.Room.RoomDatabase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return JNIEnv.ToLocalJniHandle (__this.CreateInvalidationTracker ());
        }
#pragma warning restore 0169

#pragma warning disable 0169
        /// <summary>
        /// CreateOpenHelper is abstract; this handler links Java's createOpenHelper to the subclass
        /// implementation.
        /// </summary>
        static Delegate GetCreateOpenHelper_Landroidx_room_DatabaseConfiguration_Handler ()
        {
            if (cb_createOpenHelper_Landroidx_room_DatabaseConfiguration_ == null)
                cb_createOpenHelper_Landroidx_room_DatabaseConfiguration_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_CreateOpenHelper_Landroidx_room_DatabaseConfiguration_);
            return cb_createOpenHelper_Landroidx_room_DatabaseConfiguration_;
        }

        /// <summary>
        /// The PPL_L shape adds one object-reference parameter, here the DatabaseConfiguration, to
        /// the JNI environment and this pointers.
        /// </summary>
        static IntPtr n_CreateOpenHelper_Landroidx_room_DatabaseConfiguration_ (IntPtr jnienv, IntPtr native__this, IntPtr native_config)
        {
            global::AndroidX.Room.RoomDatabase __this = global::Java.Lang.Object.GetObject<global::AndroidX.Room.RoomDatabase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The configuration is borrowed with DoNotTransfer because Java still owns the
            // argument reference.
            global::AndroidX.Room.DatabaseConfiguration config = global::Java.Lang.Object.GetObject<global::AndroidX.Room.DatabaseConfiguration> (native_config, JniHandleOwnership.DoNotTransfer);
            // The helper built by the subclass goes back to Java as a new local reference.
            return JNIEnv.ToLocalJniHandle (__this.CreateOpenHelper (config));
        }
#pragma warning restore 0169

#pragma warning disable 0169
        static Delegate GetEndTransactionHandler ()
        {
            if (cb_endTransaction == null)
                cb_endTransaction = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_EndTransaction);
            return cb_endTransaction;
        }

        /// <summary>
        /// Java's endTransaction reaches a managed override through this callback.
        /// </summary>
        static void n_EndTransaction (IntPtr jnienv, IntPtr native__this)
        {
            global::AndroidX.Room.RoomDatabase __this = global::Java.Lang.Object.GetObject<global::AndroidX.Room.RoomDatabase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.EndTransaction ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase']/method[@name='endTransaction' and count(parameter)=0]"
        [Register ("endTransaction", "()V", "GetEndTransactionHandler")]
        public virtual unsafe void EndTransaction ()
        {
            const string __id = "endTransaction.()V";
            // Forwards to Java's endTransaction; as with BeginTransaction, no state is kept on the
            // managed side.
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
        }

#pragma warning disable 0169
        static Delegate GetGetAutoMigrations_Ljava_util_Map_Handler ()
        {
            if (cb_getAutoMigrations_Ljava_util_Map_ == null)
                cb_getAutoMigrations_Ljava_util_Map_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetAutoMigrations_Ljava_util_Map_);
            return cb_getAutoMigrations_Ljava_util_Map_;
        }

        /// <summary>
        /// Called by Java for getAutoMigrations with the map of auto-migration specs.
        /// </summary>
        static IntPtr n_GetAutoMigrations_Ljava_util_Map_ (IntPtr jnienv, IntPtr native__this, IntPtr native_autoMigrationSpecs)
        {
            global::AndroidX.Room.RoomDatabase __this = global::Java.Lang.Object.GetObject<global::AndroidX.Room.RoomDatabase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The incoming Java map is wrapped as an IDictionary without taking ownership, so the
            // handle stays valid for Java after the callback returns.
            global::System.Collections.Generic.IDictionary<global::Java.Lang.Class, global::AndroidX.Room.Migration.IAutoMigrationSpec> autoMigrationSpecs = global::Android.Runtime.JavaDictionary<global::Java.Lang.Class, global::AndroidX.Room.Migration.IAutoMigrationSpec>.FromJniHandle (native_autoMigrationSpecs, JniHandleOwnership.DoNotTransfer);
            // The managed result list is turned into a Java List to match the
            // "(Ljava/util/Map;)Ljava/util/List;" signature.
            return global::Android.Runtime.JavaList<global::AndroidX.Room.Migration.Migration>.ToLocalJniHandle (__this.GetAutoMigrations (autoMigrationSpecs));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase']/method[@name='getAutoMigrations' and count(parameter)=1 and parameter[1][@type='java.util.Map&lt;java.lang.Class&lt;?&gt;, androidx.room.migration.AutoMigrationSpec&gt;']]"
        [Register ("getAutoMigrations", "(Ljava/util/Map;)Ljava/util/List;", "GetGetAutoMigrations_Ljava_util_Map_Handler")]
        public virtual unsafe global::System.Collections.Generic.IList<global::AndroidX.Room.Migration.Migration> GetAutoMigrations (global::System.Collections.Generic.IDictionary<global::Java.Lang.Class, global::AndroidX.Room.Migration.IAutoMigrationSpec> autoMigrationSpecs)
        {
            const string __id = "getAutoMigrations.(Ljava/util/Map;)Ljava/util/List;";
            // The dictionary becomes a Java map local reference that this method owns.
            var native_autoMigrationSpecs = global::Android.Runtime.JavaDictionary<global::Java.Lang.Class, global::AndroidX.Room.Migration.IAutoMigrationSpec>.ToLocalJniHandle (autoMigrationSpecs);
            try {
        		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        		__args [0] = new JniArgumentValue (native_autoMigrationSpecs);
        		// The "(Ljava/util/Map;)Ljava/util/List;" key means one Map parameter and a List
        		// result; a different signature would resolve to a different Java method.
        		var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
        		// The result list wrapper takes over the returned local reference.
        		return global::Android.Runtime.JavaList<global::AndroidX.Room.Migration.Migration>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
                        JNIEnv.DeleteLocalRef (native_autoMigrationSpecs);
                // Keeps the managed dictionary alive until Java is done with the map built from
                // it.
                GC.KeepAlive (autoMigrationSpecs);
            }
        }

#pragma warning disable 0169
        static Delegate GetGetTypeConverter_Ljava_lang_Class_Handler ()
        {
            if (cb_getTypeConverter_Ljava_lang_Class_ == null)
                cb_getTypeConverter_Ljava_lang_Class_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_GetTypeConverter_Ljava_lang_Class_);
            return cb_getTypeConverter_Ljava_lang_Class_;
        }

        /// <summary>
        /// Called by Java for getTypeConverter with the requested Class.
        /// </summary>
        static IntPtr n_GetTypeConverter_Ljava_lang_Class_ (IntPtr jnienv, IntPtr native__this, IntPtr native_klass)
        {
            global::AndroidX.Room.RoomDatabase __this = global::Java.Lang.Object.GetObject<global::AndroidX.Room.RoomDatabase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The Class argument is borrowed, not owned, so the wrapper does not delete Java's
            // reference.
            global::Java.Lang.Class klass = global::Java.Lang.Object.GetObject<global::Java.Lang.Class> (native_klass, JniHandleOwnership.DoNotTransfer);
            // Whatever the managed GetTypeConverter returns is sent back as a new local reference.
            return JNIEnv.ToLocalJniHandle (__this.GetTypeConverter (klass));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase']/method[@name='getTypeConverter' and count(parameter)=1 and parameter[1][@type='java.lang.Class&lt;T&gt;']]"
        [Register ("getTypeConverter", "(Ljava/lang/Class;)Ljava/lang/Object;", "GetGetTypeConverter_Ljava_lang_Class_Handler")]
        [global::Java.Interop.JavaTypeParameters (new string [] {"T"})]
        public virtual unsafe global::Java.Lang.Object GetTypeConverter (global::Java.Lang.Class klass)
        {
            // Java's type parameter T is erased, so the signature takes a Class and returns a
            // plain Object; callers get Java.Lang.Object and must cast to the converter type
            // themselves.
            const string __id = "getTypeConverter.(Ljava/lang/Class;)Ljava/lang/Object;";
            try {
        		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        		// The existing handle of klass is passed directly with no new local reference, so
        		// there is nothing to delete; a null klass becomes a zero handle.
        		__args [0] = new JniArgumentValue (klass == null ? IntPtr.Zero : klass.Handle);
        		var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
        		return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
                // Without this, klass could be collected after its Handle was read and its
                // reference released before Java used it.
                GC.KeepAlive (klass);
            }
        }

#pragma warning disable 0169
        static Delegate GetInTransactionHandler ()
        {
            if (cb_inTransaction == null)
                cb_inTransaction = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_Z) n_InTransaction);
            return cb_inTransaction;
        }

        /// <summary>
        /// Returns the managed InTransaction result to Java as a plain boolean.
        /// </summary>
        static bool n_InTransaction (IntPtr jnienv, IntPtr native__this)
        {
            global::AndroidX.Room.RoomDatabase __this = global::Java.Lang.Object.GetObject<global::AndroidX.Room.RoomDatabase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            return __this.InTransaction ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase']/method[@name='inTransaction' and count(parameter)=0]"
        [Register ("inTransaction", "()Z", "GetInTransactionHandler")]
        public virtual unsafe bool InTransaction ()
        {
            const string __id = "inTransaction.()Z";
            // Asks Java whether a transaction is active on the database; no arguments are passed.
            return _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, null);
        }

#pragma warning disable 0169
        static Delegate GetInit_Landroidx_room_DatabaseConfiguration_Handler ()
        {
            if (cb_init_Landroidx_room_DatabaseConfiguration_ == null)
                cb_init_Landroidx_room_DatabaseConfiguration_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_Init_Landroidx_room_DatabaseConfiguration_);
            return cb_init_Landroidx_room_DatabaseConfiguration_;
        }

        /// <summary>
        /// Called by Java for init with the database configuration.
        /// </summary>
        static void n_Init_Landroidx_room_DatabaseConfiguration_ (IntPtr jnienv, IntPtr native__this, IntPtr native_configuration)
        {
            global::AndroidX.Room.RoomDatabase __this = global::Java.Lang.Object.GetObject<global::AndroidX.Room.RoomDatabase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            // The configuration is borrowed from the JNI frame rather than owned.
            global::AndroidX.Room.DatabaseConfiguration configuration = global::Java.Lang.Object.GetObject<global::AndroidX.Room.DatabaseConfiguration> (native_configuration, JniHandleOwnership.DoNotTransfer);
            __this.Init (configuration);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase']/method[@name='init' and count(parameter)=1 and parameter[1][@type='androidx.room.DatabaseConfiguration']]"
        [Register ("init", "(Landroidx/room/DatabaseConfiguration;)V", "GetInit_Landroidx_room_DatabaseConfiguration_Handler")]
        public virtual unsafe void Init (global::AndroidX.Room.DatabaseConfiguration configuration)
        {
            const string __id = "init.(Landroidx/room/DatabaseConfiguration;)V";
            try {
        		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        		// A null configuration is passed to Java as a zero handle; what Java does with it
        		// is up to the Java init method.
        		__args [0] = new JniArgumentValue ((configuration == null) ? IntPtr.Zero : configuration.Handle);
            	_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
                // Keeps configuration alive until Java returns, since only its raw handle was
                // passed.
                GC.KeepAlive (configuration);
            }
        }

#pragma warning disable 0169
        static Delegate GetInternalInitInvalidationTracker_Landroidx_sqlite_db_SupportSQLiteDatabase_Handler ()
        {
            if (cb_internalInitInvalidationTracker_Landroidx_sqlite_db_SupportSQLiteDatabase_ == null)
                cb_internalInitInvalidationTracker_Landroidx_sqlite_db_SupportSQLiteDatabase_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_InternalInitInvalidationTracker_Landroidx_sqlite_db_SupportSQLiteDatabase_);
            return cb_internalInitInvalidationTracker_Landroidx_sqlite_db_SupportSQLiteDatabase_;
        }

        /// <summary>
        /// Java's internalInitInvalidationTracker reaches a managed override through this callback,
        /// with the database wrapped as ISupportSQLiteDatabase.
        /// </summary>
        static void n_InternalInitInvalidationTracker_Landroidx_sqlite_db_SupportSQLiteDatabase_ (IntPtr jnienv, IntPtr native__this, IntPtr native_db)
        {
            global::AndroidX.Room.RoomDatabase __this = global::Java.Lang.Object.GetObject<global::AndroidX.Room.RoomDatabase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::AndroidX.Sqlite.Db.ISupportSQLiteDatabase db = global::Java.Lang.Object.GetObject<global::AndroidX.Sqlite.Db.ISupportSQLiteDatabase> (native_db, JniHandleOwnership.DoNotTransfer);
            __this.InternalInitInvalidationTracker (db);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase']/method[@name='internalInitInvalidationTracker' and count(parameter)=1 and parameter[1][@type='androidx.sqlite.db.SupportSQLiteDatabase']]"
        [Register ("internalInitInvalidationTracker", "(Landroidx/sqlite/db/SupportSQLiteDatabase;)V", "GetInternalInitInvalidationTracker_Landroidx_sqlite_db_SupportSQLiteDatabase_Handler")]
        protected virtual unsafe void InternalInitInvalidationTracker (global::AndroidX.Sqlite.Db.ISupportSQLiteDatabase db)
        {
            // Protected virtual, so only subclasses call or override it; the default body forwards
            // the database handle to Java.
            const string __id = "internalInitInvalidationTracker.(Landroidx/sqlite/db/SupportSQLiteDatabase;)V";
            try {
        		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        		// The interface is cast to Java.Lang.Object to read its handle; this assumes db is
        		// backed by a Java object.
        		__args [0] = new JniArgumentValue ((db == null) ? IntPtr.Zero : ((global::Java.Lang.Object) db).Handle);
            	_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
                GC.KeepAlive (db);
            }
        }

        // Metadata.xml XPath method reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase']/method[@name='query' and count(parameter)=1 and parameter[1][@type='androidx.sqlite.db.SupportSQLiteQuery']]"
        [Register ("query", "(Landroidx/sqlite/db/SupportSQLiteQuery;)Landroid/database/Cursor;", "")]
        public unsafe global::Android.Database.ICursor Query (global::AndroidX.Sqlite.Db.ISupportSQLiteQuery query)
        {
            // Not virtual and has an empty connector, so Java never calls back into managed code
            // for this overload; InvokeNonvirtual always runs RoomDatabase's own Java query.
            const string __id = "query.(Landroidx/sqlite/db/SupportSQLiteQuery;)Landroid/database/Cursor;";
            try {
        		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        		__args [0] = new JniArgumentValue (query == null ? IntPtr.Zero : ((global::Java.Lang.Object) query).Handle);
            	var __rm = _members.InstanceMethods.InvokeNonvirtualObjectMethod (__id, this, __args);
        		// The cursor wrapper takes over the returned local reference; a null result
        		// becomes null.
        		return global::Java.Lang.Object.GetObject<global::Android.Database.ICursor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
                GC.KeepAlive (query);
            }
        }

#pragma warning disable 0169
        static Delegate GetQuery_Landroidx_sqlite_db_SupportSQLiteQuery_Landroid_os_CancellationSignal_Handler ()
        {
            if (cb_query_Landroidx_sqlite_db_SupportSQLiteQuery_Landroid_os_CancellationSignal_ == null)
                cb_query_Landroidx_sqlite_db_SupportSQLiteQuery_Landroid_os_CancellationSignal_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Query_Landroidx_sqlite_db_SupportSQLiteQuery_Landroid_os_CancellationSignal_);
            return cb_query_Landroidx_sqlite_db_SupportSQLiteQuery_Landroid_os_CancellationSignal_;
        }

        /// <summary>
        /// Called by Java for the query overload that takes a SupportSQLiteQuery and a
        /// CancellationSignal; both arguments are borrowed from the JNI frame.
        /// </summary>
        static IntPtr n_Query_Landroidx_sqlite_db_SupportSQLiteQuery_Landroid_os_CancellationSignal_ (IntPtr jnienv, IntPtr native__this, IntPtr native_query, IntPtr native_signal)
        {
            global::AndroidX.Room.RoomDatabase __this = global::Java.Lang.Object.GetObject<global::AndroidX.Room.RoomDatabase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::AndroidX.Sqlite.Db.ISupportSQLiteQuery query = global::Java.Lang.Object.GetObject<global::AndroidX.Sqlite.Db.ISupportSQLiteQuery> (native_query, JniHandleOwnership.DoNotTransfer);
            global::Android.OS.CancellationSignal signal = global::Java.Lang.Object.GetObject<global::Android.OS.CancellationSignal> (native_signal, JniHandleOwnership.DoNotTransfer);
            // Uses the managed two-argument Query, so a subclass override decides the cursor Java
            // receives.
            return JNIEnv.ToLocalJniHandle (__this.Query (query, signal));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase']/method[@name='query' and count(parameter)=2 and parameter[1][@type='androidx.sqlite.db.SupportSQLiteQuery'] and parameter[2][@type='android.os.CancellationSignal']]"
        [Register ("query", "(Landroidx/sqlite/db/SupportSQLiteQuery;Landroid/os/CancellationSignal;)Landroid/database/Cursor;", "GetQuery_Landroidx_sqlite_db_SupportSQLiteQuery_Landroid_os_CancellationSignal_Handler")]
        public virtual unsafe global::Android.Database.ICursor Query (global::AndroidX.Sqlite.Db.ISupportSQLiteQuery query, global::Android.OS.CancellationSignal signal)
        {
            const string __id = "query.(Landroidx/sqlite/db/SupportSQLiteQuery;Landroid/os/CancellationSignal;)Landroid/database/Cursor;";
            try {
        		JniArgumentValue* __args = stackalloc JniArgumentValue [2];
        		__args [0] = new JniArgumentValue ((query == null) ? IntPtr.Zero : ((global::Java.Lang.Object) query).Handle);
        		// A null signal is passed as a zero handle rather than rejected here.
        		__args [1] = new JniArgumentValue ((signal == null) ? IntPtr.Zero : signal.Handle);
        		var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
        		return global::Java.Lang.Object.GetObject<global::Android.Database.ICursor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
                GC.KeepAlive (query);
                // Both arguments are kept alive because only their raw handles were handed to
                // Java.
                GC.KeepAlive (signal);
            }
        }

#pragma warning disable 0169
        static Delegate GetQuery_Ljava_lang_String_arrayLjava_lang_Object_Handler ()
        {
            if (cb_query_Ljava_lang_String_arrayLjava_lang_Object_ == null)
                cb_query_Ljava_lang_String_arrayLjava_lang_Object_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPLL_L) n_Query_Ljava_lang_String_arrayLjava_lang_Object_);
            return cb_query_Ljava_lang_String_arrayLjava_lang_Object_;
        }

        /// <summary>
        /// Called by Java for query(String, Object[]).
        /// </summary>
        static IntPtr n_Query_Ljava_lang_String_arrayLjava_lang_Object_ (IntPtr jnienv, IntPtr native__this, IntPtr native_query, IntPtr native_args)
        {
            global::AndroidX.Room.RoomDatabase __this = global::Java.Lang.Object.GetObject<global::AndroidX.Room.RoomDatabase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            string query = JNIEnv.GetString (native_query, JniHandleOwnership.DoNotTransfer);
            // GetArray copies the Java array into a new managed array, so changes the override
            // makes land in the copy, not in Java's array.
            global::Java.Lang.Object[] args = (global::Java.Lang.Object[]) JNIEnv.GetArray (native_args, JniHandleOwnership.DoNotTransfer, typeof (global::Java.Lang.Object));
            // The result is converted before the copy-back so the cursor handle is ready whatever
            // happens to args next.
            IntPtr __ret = JNIEnv.ToLocalJniHandle (__this.Query (query, args));
            // Copies the managed elements back into Java's array so Java sees any element the
            // override replaced; for example, if args[1] was set to a new object, slot 1 of the
            // Java array now refers to it. A null array has nothing to copy.
            if (args != null)
                JNIEnv.CopyArray (args, native_args);
            return __ret;
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase']/method[@name='query' and count(parameter)=2 and parameter[1][@type='java.lang.String'] and parameter[2][@type='java.lang.Object[]']]"
        [Register ("query", "(Ljava/lang/String;[Ljava/lang/Object;)Landroid/database/Cursor;", "GetQuery_Ljava_lang_String_arrayLjava_lang_Object_Handler")]
        public virtual unsafe global::Android.Database.ICursor Query (string query, global::Java.Lang.Object[] args)
        {
            const string __id = "query.(Ljava/lang/String;[Ljava/lang/Object;)Landroid/database/Cursor;";
            // Both the SQL string and the argument array become local references owned by this
            // method.
            var native_query = JNIEnv.NewString (query);
            // NewArray builds a Java Object[] from the managed elements for the call.
            var native_args = JNIEnv.NewArray (args);
            try {
        		JniArgumentValue* __args = stackalloc JniArgumentValue [2];
        		__args [0] = new JniArgumentValue (native_query);
        		__args [1] = new JniArgumentValue (native_args);
        		var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
        		return global::Java.Lang.Object.GetObject<global::Android.Database.ICursor> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
                        // The string reference is always released, even when args is null or the
                        // call throws.
                        JNIEnv.DeleteLocalRef (native_query);
                if (args != null) {
                        // Copies the Java array back into args so element changes made on the Java
                        // side reach the caller, then releases the array reference; when args is
                        // null neither step runs.
                        JNIEnv.CopyArray (native_args, args);
                        JNIEnv.DeleteLocalRef (native_args);
                }
                // Keeps the managed array and its element wrappers alive until the copy-back is
                // done.
                GC.KeepAlive (args);
            }
        }

#pragma warning disable 0169
        static Delegate GetRunInTransaction_Ljava_lang_Runnable_Handler ()
        {
            if (cb_runInTransaction_Ljava_lang_Runnable_ == null)
                cb_runInTransaction_Ljava_lang_Runnable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RunInTransaction_Ljava_lang_Runnable_);
            return cb_runInTransaction_Ljava_lang_Runnable_;
        }

        /// <summary>
        /// Called by Java for runInTransaction(Runnable); the body is borrowed from the JNI frame.
        /// </summary>
        static void n_RunInTransaction_Ljava_lang_Runnable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_body)
        {
            global::AndroidX.Room.RoomDatabase __this = global::Java.Lang.Object.GetObject<global::AndroidX.Room.RoomDatabase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Lang.IRunnable body = global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (native_body, JniHandleOwnership.DoNotTransfer);
            // Both runInTransaction overloads share the Java name; the "(Ljava/lang/Runnable;)V"
            // and "(Ljava/util/concurrent/Callable;)Ljava/lang/Object;" signatures keep their keys
            // and callbacks apart.
            __this.RunInTransaction (body);
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase']/method[@name='runInTransaction' and count(parameter)=1 and parameter[1][@type='java.lang.Runnable']]"
        [Register ("runInTransaction", "(Ljava/lang/Runnable;)V", "GetRunInTransaction_Ljava_lang_Runnable_Handler")]
        public virtual unsafe void RunInTransaction (global::Java.Lang.IRunnable body)
        {
            const string __id = "runInTransaction.(Ljava/lang/Runnable;)V";
            try {
        		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        		// A null body is passed as a zero handle rather than rejected here.
        		__args [0] = new JniArgumentValue ((body == null) ? IntPtr.Zero : ((global::Java.Lang.Object) body).Handle);
            	_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
                GC.KeepAlive (body);
            }
        }

#pragma warning disable 0169
        static Delegate GetRunInTransaction_Ljava_util_concurrent_Callable_Handler ()
        {
            if (cb_runInTransaction_Ljava_util_concurrent_Callable_ == null)
                cb_runInTransaction_Ljava_util_concurrent_Callable_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_L) n_RunInTransaction_Ljava_util_concurrent_Callable_);
            return cb_runInTransaction_Ljava_util_concurrent_Callable_;
        }

        /// <summary>
        /// Called by Java for runInTransaction(Callable); unlike the Runnable overload it returns a
        /// value.
        /// </summary>
        static IntPtr n_RunInTransaction_Ljava_util_concurrent_Callable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_body)
        {
            global::AndroidX.Room.RoomDatabase __this = global::Java.Lang.Object.GetObject<global::AndroidX.Room.RoomDatabase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Java.Util.Concurrent.ICallable body = global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.ICallable> (native_body, JniHandleOwnership.DoNotTransfer);
            // The value from the managed overload goes back to Java as a new local reference.
            return JNIEnv.ToLocalJniHandle (__this.RunInTransaction (body));
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase']/method[@name='runInTransaction' and count(parameter)=1 and parameter[1][@type='java.util.concurrent.Callable&lt;V&gt;']]"
        [Register ("runInTransaction", "(Ljava/util/concurrent/Callable;)Ljava/lang/Object;", "GetRunInTransaction_Ljava_util_concurrent_Callable_Handler")]
        [global::Java.Interop.JavaTypeParameters (new string [] {"V"})]
        public virtual unsafe global::Java.Lang.Object RunInTransaction (global::Java.Util.Concurrent.ICallable body)
        {
            // Java's type parameter V is erased, so the result comes back as Java.Lang.Object and
            // callers cast it to the type their Callable produces.
            const string __id = "runInTransaction.(Ljava/util/concurrent/Callable;)Ljava/lang/Object;";
            try {
        		JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        		__args [0] = new JniArgumentValue ((body == null) ? IntPtr.Zero : ((global::Java.Lang.Object) body).Handle);
        		var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
        		// The result wrapper takes over the returned local reference; a null result
        		// becomes null.
        		return global::Java.Lang.Object.GetObject<global::Java.Lang.Object> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
                GC.KeepAlive (body);
            }
        }

#pragma warning disable 0169
        static Delegate GetSetTransactionSuccessfulHandler ()
        {
            if (cb_setTransactionSuccessful == null)
                cb_setTransactionSuccessful = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_SetTransactionSuccessful);
            return cb_setTransactionSuccessful;
        }

        /// <summary>
        /// Java's setTransactionSuccessful reaches a managed override through this callback.
        /// </summary>
        static void n_SetTransactionSuccessful (IntPtr jnienv, IntPtr native__this)
        {
            global::AndroidX.Room.RoomDatabase __this = global::Java.Lang.Object.GetObject<global::AndroidX.Room.RoomDatabase> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            __this.SetTransactionSuccessful ();
        }
#pragma warning restore 0169

        // Metadata.xml XPath method reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase']/method[@name='setTransactionSuccessful' and count(parameter)=0]"
        [Register ("setTransactionSuccessful", "()V", "GetSetTransactionSuccessfulHandler")]
        public virtual unsafe void SetTransactionSuccessful ()
        {
            const string __id = "setTransactionSuccessful.()V";
            // Forwards to Java with no arguments; the mark only takes effect when EndTransaction
            // is later called on the same transaction.
            _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
        }

        /// <summary>
        /// Shared by every member of RoomDatabase and created once when the type is initialized;
        /// the Java class name must match the Register attribute on the class or all lookups
        /// resolve against the wrong class.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("androidx/room/RoomDatabase", typeof (RoomDatabase));

        // Metadata.xml XPath class reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase.Callback']"
        [global::Android.Runtime.Register ("androidx/room/RoomDatabase$Callback", DoNotGenerateAcw=true)]
        public abstract class Callback : global::Java.Lang.Object
        {
            /// <summary>
            /// Returns the JNI handle of the nested Java class RoomDatabase$Callback.
            /// </summary>
            internal static new IntPtr class_ref
            {
                get { return _members.JniPeerType.PeerReference.Handle; }
            }

            /// <summary>
            /// Points base class code at the Callback member table rather than RoomDatabase's.
            /// </summary>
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
            /// Wraps an existing Java callback object; transfer says whether the wrapper owns
            /// javaReference. The parameterless constructor creates one.
            /// </summary>
            protected Callback(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {}

            // Metadata.xml XPath constructor reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase.Callback']/constructor[@name='Callback' and count(parameter)=0]"
            [Register (".ctor", "()V", "")]
            public unsafe Callback () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                const string __id = "()V";

                if (Handle != IntPtr.Zero)
                    return;

                var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, null);
            }

            /// <summary>
            /// One cached delegate for each of the three callback methods Java can route to managed
            /// overrides.
            /// </summary>
            static Delegate cb_onCreate_Landroidx_sqlite_db_SupportSQLiteDatabase_;
            static Delegate cb_onDestructiveMigration_Landroidx_sqlite_db_SupportSQLiteDatabase_;
            static Delegate cb_onOpen_Landroidx_sqlite_db_SupportSQLiteDatabase_;
#pragma warning disable 0169
            /// <summary>
            /// Named by the Register attribute on OnCreate; the runtime binds the returned delegate
            /// to Java's onCreate for managed subclasses.
            /// </summary>
            static Delegate GetOnCreate_Landroidx_sqlite_db_SupportSQLiteDatabase_Handler ()
            {
                if (cb_onCreate_Landroidx_sqlite_db_SupportSQLiteDatabase_ == null)
                    cb_onCreate_Landroidx_sqlite_db_SupportSQLiteDatabase_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnCreate_Landroidx_sqlite_db_SupportSQLiteDatabase_);
                return cb_onCreate_Landroidx_sqlite_db_SupportSQLiteDatabase_;
            }

            /// <summary>
            /// Java calls this for onCreate with the database being set up.
            /// </summary>
            static void n_OnCreate_Landroidx_sqlite_db_SupportSQLiteDatabase_ (IntPtr jnienv, IntPtr native__this, IntPtr native_db)
            {
                // The peer is resolved as Callback, so a subclass's OnCreate override is the one
                // that runs.
                global::AndroidX.Room.RoomDatabase.Callback __this = global::Java.Lang.Object.GetObject<global::AndroidX.Room.RoomDatabase.Callback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The database is borrowed from the JNI frame with DoNotTransfer.
                global::AndroidX.Sqlite.Db.ISupportSQLiteDatabase db = global::Java.Lang.Object.GetObject<global::AndroidX.Sqlite.Db.ISupportSQLiteDatabase> (native_db, JniHandleOwnership.DoNotTransfer);
                __this.OnCreate (db);
            }
#pragma warning restore 0169

            // Metadata.xml XPath method reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase.Callback']/method[@name='onCreate' and count(parameter)=1 and parameter[1][@type='androidx.sqlite.db.SupportSQLiteDatabase']]"
            [Register ("onCreate", "(Landroidx/sqlite/db/SupportSQLiteDatabase;)V", "GetOnCreate_Landroidx_sqlite_db_SupportSQLiteDatabase_Handler")]
            public virtual unsafe void OnCreate (global::AndroidX.Sqlite.Db.ISupportSQLiteDatabase db)
            {
                // The default OnCreate forwards to the Java method of the same name.
                const string __id = "onCreate.(Landroidx/sqlite/db/SupportSQLiteDatabase;)V";
                try {
        		    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        		    __args [0] = new JniArgumentValue ((db == null) ? IntPtr.Zero : ((global::Java.Lang.Object) db).Handle);
            	    // A virtual invoke, so for a managed subclass calling the base method this
            	    // reaches Callback's Java implementation.
            	    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			    } finally {
                    GC.KeepAlive (db);
                }
            }

#pragma warning disable 0169
            /// <summary>
            /// Named by the Register attribute on OnDestructiveMigration; binds Java's
            /// onDestructiveMigration to the managed member.
            /// </summary>
            static Delegate GetOnDestructiveMigration_Landroidx_sqlite_db_SupportSQLiteDatabase_Handler ()
            {
                if (cb_onDestructiveMigration_Landroidx_sqlite_db_SupportSQLiteDatabase_ == null)
                    cb_onDestructiveMigration_Landroidx_sqlite_db_SupportSQLiteDatabase_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnDestructiveMigration_Landroidx_sqlite_db_SupportSQLiteDatabase_);
                return cb_onDestructiveMigration_Landroidx_sqlite_db_SupportSQLiteDatabase_;
            }

            /// <summary>
            /// Java calls this for onDestructiveMigration; a managed override receives the database
            /// as ISupportSQLiteDatabase.
            /// </summary>
            static void n_OnDestructiveMigration_Landroidx_sqlite_db_SupportSQLiteDatabase_ (IntPtr jnienv, IntPtr native__this, IntPtr native_db)
            {
                global::AndroidX.Room.RoomDatabase.Callback __this = global::Java.Lang.Object.GetObject<global::AndroidX.Room.RoomDatabase.Callback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::AndroidX.Sqlite.Db.ISupportSQLiteDatabase db = global::Java.Lang.Object.GetObject<global::AndroidX.Sqlite.Db.ISupportSQLiteDatabase> (native_db, JniHandleOwnership.DoNotTransfer);
                __this.OnDestructiveMigration (db);
            }
#pragma warning restore 0169

            // Metadata.xml XPath method reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase.Callback']/method[@name='onDestructiveMigration' and count(parameter)=1 and parameter[1][@type='androidx.sqlite.db.SupportSQLiteDatabase']]"
            [Register ("onDestructiveMigration", "(Landroidx/sqlite/db/SupportSQLiteDatabase;)V", "GetOnDestructiveMigration_Landroidx_sqlite_db_SupportSQLiteDatabase_Handler")]
            public virtual unsafe void OnDestructiveMigration (global::AndroidX.Sqlite.Db.ISupportSQLiteDatabase db)
            {
                const string __id = "onDestructiveMigration.(Landroidx/sqlite/db/SupportSQLiteDatabase;)V";
                try {
        		    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        		    // A null db is passed to Java as a zero handle.
        		    __args [0] = new JniArgumentValue ((db == null) ? IntPtr.Zero : ((global::Java.Lang.Object) db).Handle);
            	    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			    } finally {
                    // Keeps db alive until the Java call returns, since only its handle was
                    // passed.
                    GC.KeepAlive (db);
                }
            }

#pragma warning disable 0169
            /// <summary>
            /// Named by the Register attribute on OnOpen; binds Java's onOpen to the managed
            /// member.
            /// </summary>
            static Delegate GetOnOpen_Landroidx_sqlite_db_SupportSQLiteDatabase_Handler ()
            {
                if (cb_onOpen_Landroidx_sqlite_db_SupportSQLiteDatabase_ == null)
                    cb_onOpen_Landroidx_sqlite_db_SupportSQLiteDatabase_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnOpen_Landroidx_sqlite_db_SupportSQLiteDatabase_);
                return cb_onOpen_Landroidx_sqlite_db_SupportSQLiteDatabase_;
            }

            /// <summary>
            /// Java calls this for onOpen; it resolves the managed callback and forwards the
            /// borrowed database.
            /// </summary>
            static void n_OnOpen_Landroidx_sqlite_db_SupportSQLiteDatabase_ (IntPtr jnienv, IntPtr native__this, IntPtr native_db)
            {
                global::AndroidX.Room.RoomDatabase.Callback __this = global::Java.Lang.Object.GetObject<global::AndroidX.Room.RoomDatabase.Callback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::AndroidX.Sqlite.Db.ISupportSQLiteDatabase db = global::Java.Lang.Object.GetObject<global::AndroidX.Sqlite.Db.ISupportSQLiteDatabase> (native_db, JniHandleOwnership.DoNotTransfer);
                __this.OnOpen (db);
            }
#pragma warning restore 0169

            // Metadata.xml XPath method reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase.Callback']/method[@name='onOpen' and count(parameter)=1 and parameter[1][@type='androidx.sqlite.db.SupportSQLiteDatabase']]"
            [Register ("onOpen", "(Landroidx/sqlite/db/SupportSQLiteDatabase;)V", "GetOnOpen_Landroidx_sqlite_db_SupportSQLiteDatabase_Handler")]
            public virtual unsafe void OnOpen (global::AndroidX.Sqlite.Db.ISupportSQLiteDatabase db)
            {
                const string __id = "onOpen.(Landroidx/sqlite/db/SupportSQLiteDatabase;)V";
                try {
        		    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        		    __args [0] = new JniArgumentValue ((db == null) ? IntPtr.Zero : ((global::Java.Lang.Object) db).Handle);
            	    // The default OnOpen forwards to Java's onOpen with the single database
            	    // argument.
            	    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			    } finally {
                    GC.KeepAlive (db);
                }
            }

            /// <summary>
            /// The "$" in the class name is how JNI names a nested Java class; this table serves
            /// only Callback's members.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("androidx/room/RoomDatabase$Callback", typeof (RoomDatabase.Callback));
        }

        // Metadata.xml XPath class reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase.Callback']"
        [global::Android.Runtime.Register ("androidx/room/RoomDatabase$Callback", DoNotGenerateAcw=true)]
        internal class CallbackInvoker : global::AndroidX.Room.RoomDatabase.Callback {

            /// <summary>
            /// Public so a concrete wrapper can be built around an existing Java Callback object
            /// even though Callback itself is abstract.
            /// </summary>
            public CallbackInvoker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

            /// <summary>
            /// Replaces Callback's member table with one keyed to the CallbackInvoker type.
            /// </summary>
            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Maps to the same Java class as Callback but records CallbackInvoker as the managed
            /// type, so lookups through this table treat the invoker as the peer type.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("androidx/room/RoomDatabase$Callback", typeof (global::AndroidX.Room.RoomDatabase.CallbackInvoker));
        }

        // Metadata.xml XPath class reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase.JournalMode']"
        [global::Android.Runtime.Register ("androidx/room/RoomDatabase$JournalMode", DoNotGenerateAcw=true)]
        public sealed class JournalMode : global::Java.Lang.Enum {

            // Metadata.xml XPath field reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase.JournalMode']/field[@name='AUTOMATIC']"
            [Register ("AUTOMATIC")]
            public static global::AndroidX.Room.RoomDatabase.JournalMode Automatic
            {
                // Each access reads the static Java field again; nothing is cached on the managed
                // side.
                get {
                    const string __id = "AUTOMATIC.Landroidx/room/RoomDatabase$JournalMode;";
            
            		// StaticFields needs no instance, only the field key.
            		var __v = _members.StaticFields.GetObjectValue (__id);
            		// The wrapper takes over the local reference from the static field read.
            		return global::Java.Lang.Object.GetObject<global::AndroidX.Room.RoomDatabase.JournalMode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			    }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase.JournalMode']/field[@name='TRUNCATE']"
            [Register ("TRUNCATE")]
            public static global::AndroidX.Room.RoomDatabase.JournalMode Truncate
            {
                // Reads the TRUNCATE constant from Java on each access.
                get {
                    const string __id = "TRUNCATE.Landroidx/room/RoomDatabase$JournalMode;";
            
            		var __v = _members.StaticFields.GetObjectValue (__id);
            		return global::Java.Lang.Object.GetObject<global::AndroidX.Room.RoomDatabase.JournalMode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			    }
            }

            // Metadata.xml XPath field reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase.JournalMode']/field[@name='WRITE_AHEAD_LOGGING']"
            [Register ("WRITE_AHEAD_LOGGING")]
            public static global::AndroidX.Room.RoomDatabase.JournalMode WriteAheadLogging
            {
                // Reads the WRITE_AHEAD_LOGGING constant from Java on each access.
                get {
                    const string __id = "WRITE_AHEAD_LOGGING.Landroidx/room/RoomDatabase$JournalMode;";
            
            		var __v = _members.StaticFields.GetObjectValue (__id);
            		return global::Java.Lang.Object.GetObject<global::AndroidX.Room.RoomDatabase.JournalMode> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			    }
            }

            /// <summary>
            /// Returns the JNI handle of the Java enum class RoomDatabase$JournalMode.
            /// </summary>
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
            /// Internal, so code outside this assembly cannot create JournalMode values; they come
            /// only from the static properties, ValueOf and Values.
            /// </summary>
            internal JournalMode(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {}

            // Metadata.xml XPath method reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase.JournalMode']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
            [Register ("valueOf", "(Ljava/lang/String;)Landroidx/room/RoomDatabase$JournalMode;", "")]
            public static unsafe global::AndroidX.Room.RoomDatabase.JournalMode ValueOf (string name)
            {
                // A static method, so the key is resolved against the enum class and no instance
                // is passed.
                const string __id = "valueOf.(Ljava/lang/String;)Landroidx/room/RoomDatabase$JournalMode;";
                // The name becomes a local Java string owned by this method and released in
                // finally.
                var native_name = JNIEnv.NewString (name);
            	try {
            	    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
            	    __args [0] = new JniArgumentValue (native_name);
            	    // Java's enum valueOf throws IllegalArgumentException for a name that matches
            	    // no constant, and the exception surfaces here; for example, "TRUNCATE"
            	    // resolves to the same constant the Truncate property reads.
            	    var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
            	    return global::Java.Lang.Object.GetObject<global::AndroidX.Room.RoomDatabase.JournalMode> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
            	} finally {
            	    JNIEnv.DeleteLocalRef (native_name);
            	}
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase.JournalMode']/method[@name='values' and count(parameter)=0]"
            [Register ("values", "()[Landroidx/room/RoomDatabase$JournalMode;", "")]
            public static unsafe global::AndroidX.Room.RoomDatabase.JournalMode[] Values ()
            {
                const string __id = "values.()[Landroidx/room/RoomDatabase$JournalMode;";
                // No arguments, so the argument pointer is null.
                var __rm = _members.StaticMethods.InvokeObjectMethod (__id, null);
                // GetArray copies the Java array into a managed JournalMode array and releases the
                // returned local reference, so changing the returned array does not affect the
                // enum.
                return (global::AndroidX.Room.RoomDatabase.JournalMode[]) JNIEnv.GetArray (__rm.Handle, JniHandleOwnership.TransferLocalRef, typeof (global::AndroidX.Room.RoomDatabase.JournalMode));
            }

            /// <summary>
            /// Member table for the enum type only; instance members used by Java.Lang.Enum resolve
            /// through it.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("androidx/room/RoomDatabase$JournalMode", typeof (RoomDatabase.JournalMode));
        }

        // Metadata.xml XPath class reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase.MigrationContainer']"
        [global::Android.Runtime.Register ("androidx/room/RoomDatabase$MigrationContainer", DoNotGenerateAcw=true)]
        public class MigrationContainer : global::Java.Lang.Object {
            /// <summary>
            /// Returns the JNI handle of the nested Java class RoomDatabase$MigrationContainer.
            /// </summary>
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
            /// Wraps an existing Java object; the public parameterless constructor creates one.
            /// </summary>
            protected MigrationContainer(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {}

            // Metadata.xml XPath constructor reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase.MigrationContainer']/constructor[@name='MigrationContainer' and count(parameter)=0]"
            [Register (".ctor", "()V", "")]
            public unsafe MigrationContainer () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                const string __id = "()V";

                if (Handle != IntPtr.Zero)
                    return;

                var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, null);
            }

            /// <summary>
            /// Cached delegates for the two addMigrations overloads and findMigrationPath, the
            /// members Java can route to managed overrides.
            /// </summary>
            static Delegate cb_addMigrations_arrayLandroidx_room_migration_Migration_;
            static Delegate cb_addMigrations_Ljava_util_List_;
            static Delegate cb_findMigrationPath_II;
#pragma warning disable 0169
            /// <summary>
            /// Named by the Register attribute on the params-array AddMigrations.
            /// </summary>
            static Delegate GetAddMigrations_arrayLandroidx_room_migration_Migration_Handler ()
            {
                if (cb_addMigrations_arrayLandroidx_room_migration_Migration_ == null)
                    cb_addMigrations_arrayLandroidx_room_migration_Migration_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddMigrations_arrayLandroidx_room_migration_Migration_);
                return cb_addMigrations_arrayLandroidx_room_migration_Migration_;
            }

            /// <summary>
            /// Java calls this for addMigrations with a Java array of Migration objects.
            /// </summary>
            static void n_AddMigrations_arrayLandroidx_room_migration_Migration_ (IntPtr jnienv, IntPtr native__this, IntPtr native_migrations)
            {
                global::AndroidX.Room.RoomDatabase.MigrationContainer __this = global::Java.Lang.Object.GetObject<global::AndroidX.Room.RoomDatabase.MigrationContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The Java array is copied into a managed array, so the override works on a copy.
                global::AndroidX.Room.Migration.Migration[] migrations = (global::AndroidX.Room.Migration.Migration[]) JNIEnv.GetArray (native_migrations, JniHandleOwnership.DoNotTransfer, typeof (global::AndroidX.Room.Migration.Migration));
                // Runs the managed AddMigrations, which may be a subclass override.
                __this.AddMigrations (migrations);
                // Writes the managed elements back into Java's array so any slot the override
                // replaced is visible to Java; a null array has nothing to copy.
                if (migrations != null)
                    JNIEnv.CopyArray (migrations, native_migrations);
            }
#pragma warning restore 0169

            // Metadata.xml XPath method reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase.MigrationContainer']/method[@name='addMigrations' and count(parameter)=1 and parameter[1][@type='androidx.room.migration.Migration...']]"
            [Register ("addMigrations", "([Landroidx/room/migration/Migration;)V", "GetAddMigrations_arrayLandroidx_room_migration_Migration_Handler")]
            public virtual unsafe void AddMigrations (params global::AndroidX.Room.Migration.Migration[] migrations)
            {
                const string __id = "addMigrations.([Landroidx/room/migration/Migration;)V";
                // Builds a Java Migration[] from the params array as a local reference owned by
                // this method.
                var native_migrations = JNIEnv.NewArray (migrations);
                try {
        		    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        		    __args [0] = new JniArgumentValue (native_migrations);
            	    // The key "([Landroidx/room/migration/Migration;)V" selects the array
            	    // overload; the "[" prefix marks an array type in JNI.
            	    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			    } finally {
                    if (migrations != null) {
                        // Copies Java's array back into migrations, then releases the array
                        // reference; both steps are skipped when migrations is null.
                        JNIEnv.CopyArray (native_migrations, migrations);
                        JNIEnv.DeleteLocalRef (native_migrations);
                    }
                    // Keeps the migrations array and its wrappers alive until the copy-back is
                    // finished.
                    GC.KeepAlive (migrations);
                }
            }

#pragma warning disable 0169
            /// <summary>
            /// Named by the Register attribute on the list AddMigrations.
            /// </summary>
            static Delegate GetAddMigrations_Ljava_util_List_Handler ()
            {
                if (cb_addMigrations_Ljava_util_List_ == null)
                    cb_addMigrations_Ljava_util_List_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddMigrations_Ljava_util_List_);
                return cb_addMigrations_Ljava_util_List_;
            }

            /// <summary>
            /// Java calls this for addMigrations with a java.util.List.
            /// </summary>
            static void n_AddMigrations_Ljava_util_List_ (IntPtr jnienv, IntPtr native__this, IntPtr native_migrations)
            {
                global::AndroidX.Room.RoomDatabase.MigrationContainer __this = global::Java.Lang.Object.GetObject<global::AndroidX.Room.RoomDatabase.MigrationContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The Java list is wrapped, not copied, and borrowed with DoNotTransfer, so the
                // override sees Java's list directly.
                global::System.Collections.Generic.IList<global::AndroidX.Room.Migration.Migration> migrations = global::Android.Runtime.JavaList<global::AndroidX.Room.Migration.Migration>.FromJniHandle (native_migrations, JniHandleOwnership.DoNotTransfer);
                __this.AddMigrations (migrations);
            }
#pragma warning restore 0169

            // Metadata.xml XPath method reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase.MigrationContainer']/method[@name='addMigrations' and count(parameter)=1 and parameter[1][@type='java.util.List&lt;androidx.room.migration.Migration&gt;']]"
            [Register ("addMigrations", "(Ljava/util/List;)V", "GetAddMigrations_Ljava_util_List_Handler")]
            public virtual unsafe void AddMigrations (global::System.Collections.Generic.IList<global::AndroidX.Room.Migration.Migration> migrations)
            {
                const string __id = "addMigrations.(Ljava/util/List;)V";
                // The list becomes a Java List local reference owned by this method.
                var native_migrations = global::Android.Runtime.JavaList<global::AndroidX.Room.Migration.Migration>.ToLocalJniHandle (migrations);
                try {
        		    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        		    __args [0] = new JniArgumentValue (native_migrations);
            	    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			    } finally {
                        // Released whether or not the Java call throws; unlike the array overload,
                        // nothing is copied back.
                        JNIEnv.DeleteLocalRef (native_migrations);
                    GC.KeepAlive (migrations);
                }
            }

            // Metadata.xml XPath method reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase.MigrationContainer']/method[@name='contains' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
            [Register ("contains", "(II)Z", "")]
            public unsafe bool Contains (int start, int end)
            {
                // "(II)Z" means two int parameters and a boolean result; not virtual and with an
                // empty connector, so Java never calls back into managed code for contains.
                const string __id = "contains.(II)Z";
                
        		// Ints travel by value in JniArgumentValue, so there are no references to create
        		// or delete and no try/finally is needed.
        		JniArgumentValue* __args = stackalloc JniArgumentValue [2];
        		__args [0] = new JniArgumentValue (start);
        		__args [1] = new JniArgumentValue (end);
            	// For example, Contains(1, 3) passes 1 and 3 as the two ints and returns Java's
            	// answer unchanged.
            	return _members.InstanceMethods.InvokeNonvirtualBooleanMethod (__id, this, __args);
			}

#pragma warning disable 0169
            /// <summary>
            /// Named by the Register attribute on FindMigrationPath; PPII_L means two pointers and
            /// two ints in, an object reference out.
            /// </summary>
            static Delegate GetFindMigrationPath_IIHandler ()
            {
                if (cb_findMigrationPath_II == null)
                    cb_findMigrationPath_II = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPII_L) n_FindMigrationPath_II);
                return cb_findMigrationPath_II;
            }

            /// <summary>
            /// Java calls this for findMigrationPath; start and end arrive as plain ints with no
            /// conversion.
            /// </summary>
            static IntPtr n_FindMigrationPath_II (IntPtr jnienv, IntPtr native__this, int start, int end)
            {
                global::AndroidX.Room.RoomDatabase.MigrationContainer __this = global::Java.Lang.Object.GetObject<global::AndroidX.Room.RoomDatabase.MigrationContainer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                // The managed result list is turned into a Java List for the
                // "(II)Ljava/util/List;" signature.
                return global::Android.Runtime.JavaList<global::AndroidX.Room.Migration.Migration>.ToLocalJniHandle (__this.FindMigrationPath (start, end));
            }
#pragma warning restore 0169

            // Metadata.xml XPath method reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase.MigrationContainer']/method[@name='findMigrationPath' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
            [Register ("findMigrationPath", "(II)Ljava/util/List;", "GetFindMigrationPath_IIHandler")]
            public virtual unsafe global::System.Collections.Generic.IList<global::AndroidX.Room.Migration.Migration> FindMigrationPath (int start, int end)
            {
                const string __id = "findMigrationPath.(II)Ljava/util/List;";
                
        		JniArgumentValue* __args = stackalloc JniArgumentValue [2];
        		__args [0] = new JniArgumentValue (start);
        		__args [1] = new JniArgumentValue (end);
        		// A virtual invoke, so a Java subclass's findMigrationPath can answer.
        		var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
        		// The list wrapper takes over the returned local reference; a null Java result
        		// becomes null.
        		return global::Android.Runtime.JavaList<global::AndroidX.Room.Migration.Migration>.FromJniHandle (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}

            /// <summary>
            /// Member table for MigrationContainer, keyed to the nested Java class name.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("androidx/room/RoomDatabase$MigrationContainer", typeof (RoomDatabase.MigrationContainer));
        }

        // Metadata.xml XPath class reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase.PrepackagedDatabaseCallback']"
        [global::Android.Runtime.Register ("androidx/room/RoomDatabase$PrepackagedDatabaseCallback", DoNotGenerateAcw=true)]
        public abstract class PrepackagedDatabaseCallback : global::Java.Lang.Object {
            /// <summary>
            /// Returns the JNI handle of the nested Java class
            /// RoomDatabase$PrepackagedDatabaseCallback.
            /// </summary>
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
            /// Wraps an existing Java object; transfer says whether this wrapper owns
            /// javaReference. The parameterless constructor creates one.
            /// </summary>
            protected PrepackagedDatabaseCallback(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) {}

            // Metadata.xml XPath constructor reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase.PrepackagedDatabaseCallback']/constructor[@name='PrepackagedDatabaseCallback' and count(parameter)=0]"
            [Register (".ctor", "()V", "")]
            public unsafe PrepackagedDatabaseCallback () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
            {
                const string __id = "()V";

                if (Handle != IntPtr.Zero)
                    return;

                var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), null);
                SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
                _members.InstanceMethods.FinishCreateInstance (__id, this, null);
            }

            /// <summary>
            /// The only Java-overridable member of this class, cached on first request by the
            /// getter below.
            /// </summary>
            static Delegate cb_onOpenPrepackagedDatabase_Landroidx_sqlite_db_SupportSQLiteDatabase_;
#pragma warning disable 0169
            /// <summary>
            /// Named by the Register attribute on OnOpenPrepackagedDatabase; binds Java's
            /// onOpenPrepackagedDatabase to managed overrides.
            /// </summary>
            static Delegate GetOnOpenPrepackagedDatabase_Landroidx_sqlite_db_SupportSQLiteDatabase_Handler ()
            {
                if (cb_onOpenPrepackagedDatabase_Landroidx_sqlite_db_SupportSQLiteDatabase_ == null)
                    cb_onOpenPrepackagedDatabase_Landroidx_sqlite_db_SupportSQLiteDatabase_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnOpenPrepackagedDatabase_Landroidx_sqlite_db_SupportSQLiteDatabase_);
                return cb_onOpenPrepackagedDatabase_Landroidx_sqlite_db_SupportSQLiteDatabase_;
            }

            /// <summary>
            /// Java calls this for onOpenPrepackagedDatabase; the database handle is borrowed from
            /// the JNI frame.
            /// </summary>
            static void n_OnOpenPrepackagedDatabase_Landroidx_sqlite_db_SupportSQLiteDatabase_ (IntPtr jnienv, IntPtr native__this, IntPtr native_db)
            {
                global::AndroidX.Room.RoomDatabase.PrepackagedDatabaseCallback __this = global::Java.Lang.Object.GetObject<global::AndroidX.Room.RoomDatabase.PrepackagedDatabaseCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
                global::AndroidX.Sqlite.Db.ISupportSQLiteDatabase db = global::Java.Lang.Object.GetObject<global::AndroidX.Sqlite.Db.ISupportSQLiteDatabase> (native_db, JniHandleOwnership.DoNotTransfer);
                // Runs the managed member, which for a subclass is its override.
                __this.OnOpenPrepackagedDatabase (db);
            }
#pragma warning restore 0169

            // Metadata.xml XPath method reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase.PrepackagedDatabaseCallback']/method[@name='onOpenPrepackagedDatabase' and count(parameter)=1 and parameter[1][@type='androidx.sqlite.db.SupportSQLiteDatabase']]"
            [Register ("onOpenPrepackagedDatabase", "(Landroidx/sqlite/db/SupportSQLiteDatabase;)V", "GetOnOpenPrepackagedDatabase_Landroidx_sqlite_db_SupportSQLiteDatabase_Handler")]
            public virtual unsafe void OnOpenPrepackagedDatabase (global::AndroidX.Sqlite.Db.ISupportSQLiteDatabase db)
            {
                const string __id = "onOpenPrepackagedDatabase.(Landroidx/sqlite/db/SupportSQLiteDatabase;)V";
                try {
        		    JniArgumentValue* __args = stackalloc JniArgumentValue [1];
        		    // A null db is passed as a zero handle; only the existing handle is used, so
        		    // nothing needs deleting.
        		    __args [0] = new JniArgumentValue ((db == null) ? IntPtr.Zero : ((global::Java.Lang.Object) db).Handle);
            	    _members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			    } finally {
                    GC.KeepAlive (db);
                }
            }

            /// <summary>
            /// Member table for PrepackagedDatabaseCallback only.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("androidx/room/RoomDatabase$PrepackagedDatabaseCallback", typeof (RoomDatabase.PrepackagedDatabaseCallback));
        }

        // Metadata.xml XPath class reference: path="/api/package[@name='androidx.room']/class[@name='RoomDatabase.PrepackagedDatabaseCallback']"
        [global::Android.Runtime.Register ("androidx/room/RoomDatabase$PrepackagedDatabaseCallback", DoNotGenerateAcw=true)]
        internal class PrepackagedDatabaseCallbackInvoker : global::AndroidX.Room.RoomDatabase.PrepackagedDatabaseCallback {

            /// <summary>
            /// Public so a concrete wrapper can be built around an existing Java object even though
            /// PrepackagedDatabaseCallback is abstract.
            /// </summary>
            public PrepackagedDatabaseCallbackInvoker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

            public override global::Java.Interop.JniPeerMembers JniPeerMembers {
                get { return _members; }
            }

            protected override global::System.Type ThresholdType {
                get { return _members.ManagedPeerType; }
            }

            /// <summary>
            /// Same Java class as PrepackagedDatabaseCallback, with the invoker recorded as the
            /// managed peer type.
            /// </summary>
            static readonly JniPeerMembers _members = new XAPeerMembers ("androidx/room/RoomDatabase$PrepackagedDatabaseCallback", typeof (global::AndroidX.Room.RoomDatabase.PrepackagedDatabaseCallbackInvoker));
        }
    }
}
