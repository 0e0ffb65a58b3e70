/*
 * Supplies the Java class handle and managed type for InvalidationTracker and its nested Observer,
 * each read from that class's own _members peer descriptor, and the constructors that create the
 * Java objects from .NET.
 */
using System;
using Android.Runtime;
using Java.Interop;
using Java.Lang;

using JObject = Java.Lang.Object;

namespace AndroidX.Room {
	public partial class InvalidationTracker
	{
		protected override IntPtr ThresholdClass { get { return _members.JniPeerType.PeerReference.Handle; } }

		protected override global::System.Type ThresholdType { get { return _members.ManagedPeerType; } }

		// Metadata.xml XPath constructor reference: path="/api/package[@name='androidx.room']/class[@name='InvalidationTracker']/constructor[@name='InvalidationTracker' and count(parameter)=2 and parameter[1][@type='androidx.room.RoomDatabase'] and parameter[2][@type='java.lang.String...']]"
		[Register (".ctor", "(Landroidx/room/RoomDatabase;[Ljava/lang/String;)V", "")]
		public unsafe InvalidationTracker (global::AndroidX.Room.RoomDatabase database, params string[] tableNames) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Landroidx/room/RoomDatabase;[Ljava/lang/String;)V";

			if (Handle != IntPtr.Zero)
				return;

			var native_tableNames = JNIEnv.NewArray (tableNames);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue ((database == null) ? IntPtr.Zero : database.Handle);
				__args [1] = new JniArgumentValue (native_tableNames);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_tableNames);
				GC.KeepAlive (database);
			}
		}

		public abstract partial class Observer
		{
			/// <summary>
			/// Observer has its own _members, so these return the Observer class handle and type,
			/// not the tracker's.
			/// </summary>
			protected override IntPtr ThresholdClass { get { return _members.JniPeerType.PeerReference.Handle; } }

			protected override global::System.Type ThresholdType { get { return _members.ManagedPeerType; } }

			// Metadata.xml XPath constructor reference: path="/api/package[@name='androidx.room']/class[@name='InvalidationTracker.Observer']/constructor[@name='InvalidationTracker.Observer' and count(parameter)=1 and parameter[1][@type='java.lang.String[]']]"
			[Register (".ctor", "([Ljava/lang/String;)V", "")]
			protected unsafe Observer (params string[] tables) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				const string __id = "([Ljava/lang/String;)V";

				if (Handle != IntPtr.Zero)
					return;

				var native_tables = JNIEnv.NewArray (tables);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_tables);
					var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
					SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
					_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_tables);
				}
			}
		}
	}
}
