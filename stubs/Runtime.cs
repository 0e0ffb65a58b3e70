/*
 * Stand-in for Android.Runtime (Mono.Android): the Register attribute, JNIEnv's handle, string
 * and array helpers, and the JavaList / JavaSet / JavaDictionary wrappers over java.util
 * collections held by the Java side in JavaSide.Vm.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using JavaSide;

namespace Android.Runtime
{
    [AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Constructor, AllowMultiple = false)]
    public sealed class RegisterAttribute : Attribute
    {
        public RegisterAttribute (string name) { Name = name; }

        public RegisterAttribute (string name, string signature, string connector)
        {
            Name = name;
            Signature = signature;
            Connector = connector;
        }

        public string Name { get; }
        public string? Signature { get; }
        public string? Connector { get; }
        public bool DoNotGenerateAcw { get; set; }
    }

    public enum JniHandleOwnership
    {
        DoNotTransfer = 0,
        TransferLocalRef = 1,
        TransferGlobalRef = 2,
    }

    public interface IJavaObject
    {
        IntPtr Handle { get; }
    }

    /// <summary>A managed collection that is a view of a Java-side one.</summary>
    public interface IJavaBacked
    {
        object JavaObject { get; }
    }

    public class XAPeerMembers (string jniPeerTypeName, Type managedPeerType)
        : Java.Interop.JniPeerMembers (jniPeerTypeName, managedPeerType);

    public static class JNINativeWrapper
    {
        /// <summary>
        /// Returns the delegate unchanged, unlike Mono.Android, which wraps it so that an exception
        /// thrown by managed code is caught and passed to the Java side.
        /// </summary>
        public static Delegate CreateDelegate (Delegate dlg) => dlg;
    }

    public static class JNIEnv
    {
        public static IntPtr ToLocalJniHandle (IJavaObject? value) => value?.Handle ?? IntPtr.Zero;

        public static void DeleteLocalRef (IntPtr handle) => Vm.Delete (handle);

        public static IntPtr NewString (string? text) => Vm.Transient (text);

        /// <summary>
        /// The ownership argument is ignored here, and also in GetArray and the FromJniHandle
        /// helpers, so TransferLocalRef does not release the handle as it does in Mono.Android.
        /// </summary>
        public static string? GetString (IntPtr handle, JniHandleOwnership transfer) => (string?) Vm.Get (handle);

        public static IntPtr NewArray<T> (T []? array) => array == null ? IntPtr.Zero : Vm.Transient (array.Select (e => Vm.ToJava (e)).ToArray ());

        public static Array? GetArray (IntPtr handle, JniHandleOwnership transfer, Type elementType)
        {
            if (Vm.Get (handle) is not object? [] java)
                return null;
            var result = Array.CreateInstance (elementType, java.Length);
            for (int i = 0; i < java.Length; i++)
                result.SetValue (Vm.ToManaged (java [i], elementType), i);
            return result;
        }

        public static void CopyArray<T> (T [] source, IntPtr destination)
        {
            var java = (object? []) Vm.Get (destination)!;
            for (int i = 0; i < source.Length; i++)
                java [i] = Vm.ToJava (source [i]);
        }

        public static void CopyArray<T> (IntPtr source, T [] destination)
        {
            var java = (object? []) Vm.Get (source)!;
            for (int i = 0; i < destination.Length; i++)
                destination [i] = (T) Vm.ToManaged (java [i], typeof (T))!;
        }
    }

    /// <summary>A java.util.List seen as a managed list; changes made through it change the Java list.</summary>
    public class JavaList<T> : Collection<T>, IJavaBacked
    {
        readonly List<object?> java;

        internal JavaList (List<object?> java) : base (java.Select (Vm.ToManaged<T>).ToList ()!) { this.java = java; }

        public object JavaObject => java;

        protected override void InsertItem (int index, T item) { java.Insert (index, Vm.ToJava (item)); base.InsertItem (index, item); }
        protected override void SetItem (int index, T item) { java [index] = Vm.ToJava (item); base.SetItem (index, item); }
        protected override void RemoveItem (int index) { java.RemoveAt (index); base.RemoveItem (index); }
        protected override void ClearItems () { java.Clear (); base.ClearItems (); }

        public static IList<T>? FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => Vm.ToManaged<IList<T>> (Vm.Get (handle));

        public static IntPtr ToLocalJniHandle (IList<T>? items) => Vm.Transient (Vm.ToJava (items));
    }

    public static class JavaList
    {
        public static IList? FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => Vm.ToManaged<IList> (Vm.Get (handle));

        public static IntPtr ToLocalJniHandle (IList? items) => Vm.Transient (Vm.ToJava (items));
    }

    /// <summary>A java.util.Set seen as a managed collection; changes made through it change the Java set.</summary>
    public class JavaSet<T> : Collection<T>, IJavaBacked
    {
        readonly HashSet<object?> java;

        internal JavaSet (HashSet<object?> java) : base (java.Select (Vm.ToManaged<T>).ToList ()!) { this.java = java; }

        public object JavaObject => java;

        protected override void InsertItem (int index, T item) { if (java.Add (Vm.ToJava (item))) base.InsertItem (index, item); }
        protected override void SetItem (int index, T item) { java.Remove (Vm.ToJava (this [index])); java.Add (Vm.ToJava (item)); base.SetItem (index, item); }
        protected override void RemoveItem (int index) { java.Remove (Vm.ToJava (this [index])); base.RemoveItem (index); }
        protected override void ClearItems () { java.Clear (); base.ClearItems (); }

        public static ICollection<T>? FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => Vm.ToManaged<ICollection<T>> (Vm.Get (handle));

        public static IntPtr ToLocalJniHandle (ICollection<T>? items) => Vm.Transient (items is IJavaBacked ? Vm.ToJava (items) : items?.Select (e => Vm.ToJava (e)).ToHashSet ());
    }

    /// <summary>A java.util.Map copied into a managed dictionary.</summary>
    public class JavaDictionary<K, V> : Dictionary<K, V> where K : notnull
    {
        /// <summary>
        /// The map's entries are copied once, so later changes on either side do not reach the
        /// other, unlike Mono.Android's JavaDictionary, which reads and writes the java.util.Map
        /// itself.
        /// </summary>
        internal JavaDictionary (Dictionary<object, object?> java)
        {
            foreach (var (k, v) in java)
                Add (Vm.ToManaged<K> (k)!, Vm.ToManaged<V> (v)!);
        }

        public static IDictionary<K, V>? FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => Vm.ToManaged<IDictionary<K, V>> (Vm.Get (handle));

        public static IntPtr ToLocalJniHandle (IDictionary<K, V>? items) => Vm.Transient (Vm.ToJava (items));
    }
}
