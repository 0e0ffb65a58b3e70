/*
 * Supplies the Java class handle and managed type for InvalidationTracker and its nested Observer,
 * each read from that class's own _members peer descriptor.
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

		public abstract partial class Observer
		{
			/// <summary>
			/// Observer has its own _members, so these return the Observer class handle and type,
			/// not the tracker's.
			/// </summary>
			protected override IntPtr ThresholdClass { get { return _members.JniPeerType.PeerReference.Handle; } }

			protected override global::System.Type ThresholdType { get { return _members.ManagedPeerType; } }
		}
	}
}
