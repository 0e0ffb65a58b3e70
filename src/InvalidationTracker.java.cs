/*
 * Exposes a Java InvalidationTracker to managed code by wrapping an existing Java instance and
 * forwarding each member to the Java field or method of the same name over JNI, with every id
 * resolved through the static _members descriptor. Overridable members also carry a cached static
 * delegate and an n_ callback, so a Java call on a managed subclass reaches the managed override.
 * The abstract Observer lets managed code receive onInvalidated calls with the changed table names
 * as a collection. ObserverInvoker wraps Java observers that have no managed subclass and forwards
 * OnInvalidated back to Java. Arguments become JNI references only for the length of a call and
 * are released or kept alive in finally blocks.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace AndroidX.Room
{

	// Metadata.xml XPath class reference: path="/api/package[@name='androidx.room']/class[@name='InvalidationTracker']"
	[global::Android.Runtime.Register ("androidx/room/InvalidationTracker", DoNotGenerateAcw=true)]
	public partial class InvalidationTracker : global::Java.Lang.Object {
		/// <summary>
		/// Shared by every member of this class: it resolves field and method ids from the
		/// name-plus-signature strings used below and holds the androidx/room/InvalidationTracker
		/// class reference.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("androidx/room/InvalidationTracker", typeof (global::AndroidX.Room.InvalidationTracker));

		/// <summary>
		/// Reads and writes the Java instance field directly rather than through a getter, so each
		/// access is a JNI field operation on the live tracker.
		/// </summary>
		[Register ("refreshRunnable")]
		public global::Java.Lang.IRunnable? RefreshRunnable {
			get {
				// The id is the field name joined to its JNI type signature; if it does not match
				// the Java field, resolving the id fails.
				const string __id = "refreshRunnable.Ljava/lang/Runnable;";

				var __v = _members.InstanceFields.GetObjectValue (__id, this);
				// TransferLocalRef hands the local reference returned by the field read to the
				// wrapper, which then owns its release.
				return global::Java.Lang.Object.GetObject<global::Java.Lang.IRunnable> (__v.Handle, JniHandleOwnership.TransferLocalRef);
			}
			set {
				const string __id = "refreshRunnable.Ljava/lang/Runnable;";

				// The value becomes a temporary local reference; once set, the Java field holds
				// its own reference, so the local one is deleted in finally even if SetValue
				// throws.
				IntPtr native_value = JNIEnv.ToLocalJniHandle (value);
				try {
					_members.InstanceFields.SetValue (__id, this, new JniObjectReference (native_value));
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// Hides the base class_ref, so code asking this type for its Java class gets the tracker
		/// class rather than java.lang.Object.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Inherited Java.Lang.Object members use this to look up the tracker's ids instead of the
		/// base class's.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Wraps a Java object created elsewhere; transfer tells the base whether this wrapper
		/// owns javaReference. The constructor taking a database and table names creates one.
		/// </summary>
		protected InvalidationTracker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		public unsafe global::Java.Util.Concurrent.Atomic.AtomicBoolean? PendingRefresh {
			// Metadata.xml XPath method reference: path="/api/package[@name='androidx.room']/class[@name='InvalidationTracker']/method[@name='getPendingRefresh' and count(parameter)=0]"
			[Register ("getPendingRefresh", "()Ljava/util/concurrent/atomic/AtomicBoolean;", "")]
			get {
				// Invoked nonvirtually and registered without a handler, so managed subclasses
				// cannot override it; each read makes a fresh JNI call and wraps the returned
				// local reference.
				return global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.Atomic.AtomicBoolean> (_members.InstanceMethods.InvokeNonvirtualObjectMethod ("getPendingRefresh.()Ljava/util/concurrent/atomic/AtomicBoolean;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Filled on first request and reused; the handler named in the Register attribute of
		/// AddObserver returns it, so Java calls on a managed subclass reach n_AddObserver.
		/// </summary>
		static Delegate? cb_addObserver_Landroidx_room_InvalidationTracker_Observer_;
#pragma warning disable 0169
		static Delegate GetAddObserver_Landroidx_room_InvalidationTracker_Observer_Handler ()
		{
			if (cb_addObserver_Landroidx_room_InvalidationTracker_Observer_ == null)
				cb_addObserver_Landroidx_room_InvalidationTracker_Observer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddObserver_Landroidx_room_InvalidationTracker_Observer_);
			return cb_addObserver_Landroidx_room_InvalidationTracker_Observer_;
		}

		static void n_AddObserver_Landroidx_room_InvalidationTracker_Observer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_observer)
		{
			// DoNotTransfer leaves both argument references owned by the caller's JNI frame; a
			// null observer handle gives a null observer, which is passed on unchanged.
			global::AndroidX.Room.InvalidationTracker __this = global::Java.Lang.Object.GetObject<global::AndroidX.Room.InvalidationTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::AndroidX.Room.InvalidationTracker.Observer? observer = global::Java.Lang.Object.GetObject<global::AndroidX.Room.InvalidationTracker.Observer> (native_observer, JniHandleOwnership.DoNotTransfer);
			// AddObserver is virtual, so a managed override receives the Java call here.
			__this.AddObserver (observer);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='androidx.room']/class[@name='InvalidationTracker']/method[@name='addObserver' and count(parameter)=1 and parameter[1][@type='androidx.room.InvalidationTracker.Observer']]"
		[Register ("addObserver", "(Landroidx/room/InvalidationTracker$Observer;)V", "GetAddObserver_Landroidx_room_InvalidationTracker_Observer_Handler")]
		public virtual unsafe void AddObserver (global::AndroidX.Room.InvalidationTracker.Observer? observer)
		{
			const string __id = "addObserver.(Landroidx/room/InvalidationTracker$Observer;)V";
			try {
				// One stack slot per Java parameter; the stackalloc memory lives only as long as
				// this call, which is all the JNI invocation needs.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null observer is sent as a Java null reference.
				__args [0] = new JniArgumentValue ((observer == null) ? IntPtr.Zero : observer.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				// Keeps the observer wrapper reachable until the Java call returns, so its handle
				// is not released while Java still uses the raw value copied into __args.
				GC.KeepAlive (observer);
			}
		}

		/// <summary>
		/// Same lazy delegate cache as for AddObserver, here for addWeakObserver.
		/// </summary>
		static Delegate? cb_addWeakObserver_Landroidx_room_InvalidationTracker_Observer_;
#pragma warning disable 0169
		static Delegate GetAddWeakObserver_Landroidx_room_InvalidationTracker_Observer_Handler ()
		{
			if (cb_addWeakObserver_Landroidx_room_InvalidationTracker_Observer_ == null)
				cb_addWeakObserver_Landroidx_room_InvalidationTracker_Observer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_AddWeakObserver_Landroidx_room_InvalidationTracker_Observer_);
			return cb_addWeakObserver_Landroidx_room_InvalidationTracker_Observer_;
		}

		static void n_AddWeakObserver_Landroidx_room_InvalidationTracker_Observer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_observer)
		{
			global::AndroidX.Room.InvalidationTracker __this = global::Java.Lang.Object.GetObject<global::AndroidX.Room.InvalidationTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::AndroidX.Room.InvalidationTracker.Observer? observer = global::Java.Lang.Object.GetObject<global::AndroidX.Room.InvalidationTracker.Observer> (native_observer, JniHandleOwnership.DoNotTransfer);
			// Forwards to the virtual AddWeakObserver, so a managed override sees the Java call.
			__this.AddWeakObserver (observer);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='androidx.room']/class[@name='InvalidationTracker']/method[@name='addWeakObserver' and count(parameter)=1 and parameter[1][@type='androidx.room.InvalidationTracker.Observer']]"
		[Register ("addWeakObserver", "(Landroidx/room/InvalidationTracker$Observer;)V", "GetAddWeakObserver_Landroidx_room_InvalidationTracker_Observer_Handler")]
		public virtual unsafe void AddWeakObserver (global::AndroidX.Room.InvalidationTracker.Observer? observer)
		{
			// Same marshalling as AddObserver; only the Java method id differs.
			const string __id = "addWeakObserver.(Landroidx/room/InvalidationTracker$Observer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue ((observer == null) ? IntPtr.Zero : observer.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (observer);
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='androidx.room']/class[@name='InvalidationTracker']/method[@name='notifyObserversByTableNames' and count(parameter)=1 and parameter[1][@type='java.lang.String...']]"
		[Register ("notifyObserversByTableNames", "([Ljava/lang/String;)V", "")]
		public unsafe void NotifyObserversByTableNames (params string[]? tables)
		{
			// Copies the names into a new Java String array held as a local reference;
			// NotifyObserversByTableNames("users", "orders") gives a two-element array, and a call
			// with no names gives an empty one.
			var native_tables = JNIEnv.NewArray (tables);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_tables);
				// Nonvirtual and registered without a handler, so managed subclasses cannot
				// intercept this call.
				_members.InstanceMethods.InvokeNonvirtualVoidMethod ("notifyObserversByTableNames.([Ljava/lang/String;)V", this, __args);
			} finally {
				// Skipped when tables is null, since there is no managed array to update, or when
				// no Java array was made.
				if (tables != null) {
					if (native_tables != IntPtr.Zero) {
						// Writes the Java array's elements back into tables before the local
						// reference is deleted, so tables reflects any change made to the array on
						// the Java side.
						JNIEnv.CopyArray (native_tables, tables);
						JNIEnv.DeleteLocalRef (native_tables);
					}
				}
				GC.KeepAlive (tables);
			}
		}

		/// <summary>
		/// Lazy delegate cache for refreshVersionsAsync; its connector takes only the JNI
		/// environment and the instance.
		/// </summary>
		static Delegate? cb_refreshVersionsAsync;
#pragma warning disable 0169
		static Delegate GetRefreshVersionsAsyncHandler ()
		{
			if (cb_refreshVersionsAsync == null)
				cb_refreshVersionsAsync = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_RefreshVersionsAsync);
			return cb_refreshVersionsAsync;
		}

		static void n_RefreshVersionsAsync (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidX.Room.InvalidationTracker __this = global::Java.Lang.Object.GetObject<global::AndroidX.Room.InvalidationTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards a Java call on a managed subclass to the virtual RefreshVersionsAsync.
			__this.RefreshVersionsAsync ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='androidx.room']/class[@name='InvalidationTracker']/method[@name='refreshVersionsAsync' and count(parameter)=0]"
		[Register ("refreshVersionsAsync", "()V", "GetRefreshVersionsAsyncHandler")]
		public virtual unsafe void RefreshVersionsAsync ()
		{
			const string __id = "refreshVersionsAsync.()V";
			// The Java method takes no parameters, so null is passed instead of an argument array.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Lazy delegate cache for refreshVersionsSync, built like the one for the async variant.
		/// </summary>
		static Delegate? cb_refreshVersionsSync;
#pragma warning disable 0169
		static Delegate GetRefreshVersionsSyncHandler ()
		{
			if (cb_refreshVersionsSync == null)
				cb_refreshVersionsSync = JNINativeWrapper.CreateDelegate ((_JniMarshal_PP_V) n_RefreshVersionsSync);
			return cb_refreshVersionsSync;
		}

		static void n_RefreshVersionsSync (IntPtr jnienv, IntPtr native__this)
		{
			global::AndroidX.Room.InvalidationTracker __this = global::Java.Lang.Object.GetObject<global::AndroidX.Room.InvalidationTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			// Forwards a Java call on a managed subclass to the virtual RefreshVersionsSync.
			__this.RefreshVersionsSync ();
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='androidx.room']/class[@name='InvalidationTracker']/method[@name='refreshVersionsSync' and count(parameter)=0]"
		[Register ("refreshVersionsSync", "()V", "GetRefreshVersionsSyncHandler")]
		public virtual unsafe void RefreshVersionsSync ()
		{
			const string __id = "refreshVersionsSync.()V";
			// Blocks the calling thread until the Java method returns.
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, null);
		}

		/// <summary>
		/// Lazy delegate cache for removeObserver, matching the one used for addObserver.
		/// </summary>
		static Delegate? cb_removeObserver_Landroidx_room_InvalidationTracker_Observer_;
#pragma warning disable 0169
		static Delegate GetRemoveObserver_Landroidx_room_InvalidationTracker_Observer_Handler ()
		{
			if (cb_removeObserver_Landroidx_room_InvalidationTracker_Observer_ == null)
				cb_removeObserver_Landroidx_room_InvalidationTracker_Observer_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_RemoveObserver_Landroidx_room_InvalidationTracker_Observer_);
			return cb_removeObserver_Landroidx_room_InvalidationTracker_Observer_;
		}

		static void n_RemoveObserver_Landroidx_room_InvalidationTracker_Observer_ (IntPtr jnienv, IntPtr native__this, IntPtr native_observer)
		{
			global::AndroidX.Room.InvalidationTracker __this = global::Java.Lang.Object.GetObject<global::AndroidX.Room.InvalidationTracker> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::AndroidX.Room.InvalidationTracker.Observer? observer = global::Java.Lang.Object.GetObject<global::AndroidX.Room.InvalidationTracker.Observer> (native_observer, JniHandleOwnership.DoNotTransfer);
			// Forwards to the virtual RemoveObserver; a null handle arrives as a null observer.
			__this.RemoveObserver (observer);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='androidx.room']/class[@name='InvalidationTracker']/method[@name='removeObserver' and count(parameter)=1 and parameter[1][@type='androidx.room.InvalidationTracker.Observer']]"
		[Register ("removeObserver", "(Landroidx/room/InvalidationTracker$Observer;)V", "GetRemoveObserver_Landroidx_room_InvalidationTracker_Observer_Handler")]
		public virtual unsafe void RemoveObserver (global::AndroidX.Room.InvalidationTracker.Observer? observer)
		{
			const string __id = "removeObserver.(Landroidx/room/InvalidationTracker$Observer;)V";
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Same marshalling as AddObserver: a null observer is passed as a Java null.
				__args [0] = new JniArgumentValue ((observer == null) ? IntPtr.Zero : observer.Handle);
				_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			} finally {
				GC.KeepAlive (observer);
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='androidx.room']/class[@name='InvalidationTracker']/class[@name='Observer']"
		/// <java-name>
		/// androidx/room/InvalidationTracker$Observer
		/// </java-name>
		[global::Android.Runtime.Register ("androidx/room/InvalidationTracker$Observer", DoNotGenerateAcw=true)]
		public abstract partial class Observer : global::Java.Lang.Object {
			/// <summary>
			/// Observer's own descriptor, so its member ids resolve against the nested Java class
			/// androidx/room/InvalidationTracker$Observer.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("androidx/room/InvalidationTracker$Observer", typeof (global::AndroidX.Room.InvalidationTracker.Observer));

			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Used by ObserverInvoker to wrap an existing Java observer; subclasses create one with
			/// the constructor taking table names.
			/// </summary>
			protected Observer (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			/// <summary>
			/// Delegate registered for onInvalidated when a managed subclass is exposed to Java,
			/// created once on first request.
			/// </summary>
			static Delegate? cb_onInvalidated_Ljava_util_Set_;
#pragma warning disable 0169
			static Delegate GetOnInvalidated_Ljava_util_Set_Handler ()
			{
				if (cb_onInvalidated_Ljava_util_Set_ == null)
					cb_onInvalidated_Ljava_util_Set_ = JNINativeWrapper.CreateDelegate ((_JniMarshal_PPL_V) n_OnInvalidated_Ljava_util_Set_);
				return cb_onInvalidated_Ljava_util_Set_;
			}

			static void n_OnInvalidated_Ljava_util_Set_ (IntPtr jnienv, IntPtr native__this, IntPtr native_tables)
			{
				global::AndroidX.Room.InvalidationTracker.Observer __this = global::Java.Lang.Object.GetObject<global::AndroidX.Room.InvalidationTracker.Observer> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// The Java set is wrapped as a JavaSet without taking over its reference and is
				// handed to the subclass as an ICollection of table names.
				global::System.Collections.Generic.ICollection<string?>? tables = global::Android.Runtime.JavaSet<string?>.FromJniHandle (native_tables, JniHandleOwnership.DoNotTransfer);
				// Dispatches to the managed subclass's implementation of the abstract method.
				__this.OnInvalidated (tables);
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='androidx.room']/class[@name='InvalidationTracker']/class[@name='Observer']/method[@name='onInvalidated' and count(parameter)=1 and parameter[1][@type='java.util.Set&lt;java.lang.String&gt;']]"
			[Register ("onInvalidated", "(Ljava/util/Set;)V", "GetOnInvalidated_Ljava_util_Set_Handler")]
			public abstract void OnInvalidated (global::System.Collections.Generic.ICollection<string?>? tables);

		}

		/// <summary>
		/// Concrete Observer used to wrap a Java observer object that has no managed subclass,
		/// since the abstract Observer cannot be instantiated; it registers against the same Java
		/// class.
		/// </summary>
		[global::Android.Runtime.Register ("androidx/room/InvalidationTracker$Observer", DoNotGenerateAcw=true)]
		internal class ObserverInvoker : global::AndroidX.Room.InvalidationTracker.Observer {
			/// <summary>
			/// Keyed by ObserverInvoker's managed type, so ManagedPeerType below reports this class
			/// rather than Observer.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("androidx/room/InvalidationTracker$Observer", typeof (global::AndroidX.Room.InvalidationTracker.ObserverInvoker));

			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Public so the runtime can construct it when wrapping a Java observer handle.
			/// </summary>
			public ObserverInvoker (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

			// Metadata.xml XPath method reference: path="/api/package[@name='androidx.room']/class[@name='InvalidationTracker']/class[@name='Observer']/method[@name='onInvalidated' and count(parameter)=1 and parameter[1][@type='java.util.Set&lt;java.lang.String&gt;']]"
			[Register ("onInvalidated", "(Ljava/util/Set;)V", "GetOnInvalidated_Ljava_util_Set_Handler")]
			public override unsafe void OnInvalidated (global::System.Collections.Generic.ICollection<string?>? tables)
			{
				const string __id = "onInvalidated.(Ljava/util/Set;)V";
				// Builds a Java Set from the managed collection as a local reference, which is
				// released in finally after the call.
				var native_tables = global::Android.Runtime.JavaSet<string?>.ToLocalJniHandle (tables);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_tables);
					// Abstract invocation runs the Java object's own onInvalidated implementation,
					// since there is no managed override to reach.
					_members.InstanceMethods.InvokeAbstractVoidMethod (__id, this, __args);
				} finally {
					// Keeps the managed collection alive until the call completes; only then is
					// the local Set reference deleted.
					global::System.GC.KeepAlive (tables);
					JNIEnv.DeleteLocalRef (native_tables);
				}
			}

		}
	}
}
