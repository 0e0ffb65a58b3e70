/*
 * Stand-in for the Java.Lang, Java.Util.Concurrent and Android.OS bindings of Mono.Android: the
 * managed peer base class Java.Lang.Object and the few Java types the bindings and their callers
 * use, each backed by an object on the Java side in JavaSide.Vm.
 */
using System;
using Android.Runtime;
using Java.Interop;
using JavaSide;

namespace Java.Lang
{
    /// <summary>
    /// A managed peer of a Java-side object. A binding type wraps an existing object; a managed
    /// subclass of a binding type (or of Object itself) gets a Java-side object of its own that
    /// knows it as its peer.
    /// </summary>
    [Register ("java/lang/Object", DoNotGenerateAcw = true)]
    public class Object : IJavaObject, IDisposable
    {
        static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));
        object? java;

        public Object ()
        {
            if (!Vm.IsBindingType (GetType ()))
                SetHandle (Vm.Handle (new JObject ()), JniHandleOwnership.DoNotTransfer);
        }

        public Object (IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
                return;
            Handle = handle;
            java = Vm.Get (handle);
            Vm.RegisterWrapper (handle, this);
        }

        public IntPtr Handle { get; private set; }

        public virtual JniPeerMembers JniPeerMembers => _members;

        protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected virtual Type ThresholdType => _members.ManagedPeerType;

        /// <summary>Sets the Java-side object a creating constructor made; a managed subclass becomes its peer.</summary>
        protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
        {
            Handle = value;
            java = Vm.Get (value);
            if (java is JObject { Peer: null } && !Vm.IsBindingType (GetType ()))
                Vm.Attach (value, this);
            else
                Vm.RegisterWrapper (value, this);
        }

        /// <summary>
        /// The transfer argument is ignored in this stub, whereas in Mono.Android it decides
        /// whether the incoming JNI reference is released.
        /// </summary>
        public static T? GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject =>
            (T?) Vm.GetObject (handle, typeof (T));

        public static T? GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject =>
            (T?) Vm.GetObject (handle, typeof (T));

        public static implicit operator Object (string value) => new (Vm.Handle (value), JniHandleOwnership.DoNotTransfer);
        public static implicit operator Object (int value) => new (Vm.Handle (value), JniHandleOwnership.DoNotTransfer);
        public static implicit operator Object (long value) => new (Vm.Handle (value), JniHandleOwnership.DoNotTransfer);
        public static explicit operator string? (Object? value) => (string?) value?.java;
        public static explicit operator int (Object value) => Convert.ToInt32 (value.java);
        public static explicit operator long (Object value) => Convert.ToInt64 (value.java);

        public override bool Equals (object? obj) => obj is Object other && Equals (java, other.java);

        public override int GetHashCode () => java?.GetHashCode () ?? 0;

        public override string? ToString () => java?.ToString ();

        /// <summary>
        /// Dispose does nothing in this stub, unlike Mono.Android, where it releases the JNI
        /// reference and detaches the peer from its handle.
        /// </summary>
        public void Dispose () { }
    }

    [Register ("java/lang/Enum", DoNotGenerateAcw = true)]
    public abstract class Enum (IntPtr handle, JniHandleOwnership transfer) : Object (handle, transfer)
    {
        public string Name () => ((JEnum) Vm.Get (Handle)!).name ();

        public int Ordinal () => ((JEnum) Vm.Get (Handle)!).ordinal ();
    }

    [Register ("java/lang/Class", DoNotGenerateAcw = true)]
    public sealed class Class (IntPtr handle, JniHandleOwnership transfer) : Object (handle, transfer)
    {
        public static Class FromType (Type type) => GetObject<Class> (Vm.Handle (JClass.For (type)), JniHandleOwnership.DoNotTransfer)!;

        public string Name => ((JClass) Vm.Get (Handle)!).getName ();
    }

    [Register ("java/lang/ThreadLocal", DoNotGenerateAcw = true)]
    public class ThreadLocal (IntPtr handle, JniHandleOwnership transfer) : Object (handle, transfer)
    {
        public Object? Get () => Vm.ToManaged<Object> (((JThreadLocal) Vm.Get (Handle)!).get ());

        public void Set (Object? value) => ((JThreadLocal) Vm.Get (Handle)!).set (Vm.ToJava (value));
    }

    [Register ("java/lang/Runnable", "", "Java.Lang.IRunnableInvoker")]
    public interface IRunnable : IJavaObject
    {
        void Run ();
    }

    [Register ("java/lang/Runnable", DoNotGenerateAcw = true)]
    internal sealed class IRunnableInvoker (IntPtr handle, JniHandleOwnership transfer) : Object (handle, transfer), IRunnable
    {
        public void Run () => Vm.Run (Vm.Get (Handle));
    }

    public class Throwable (string? message) : System.Exception (message);
    public class Exception (string? message) : Throwable (message);
    public class RuntimeException (string? message) : Exception (message);
    public class IllegalArgumentException (string? message) : RuntimeException (message);
    public class IllegalStateException (string? message) : RuntimeException (message);
    public class Error (string? message) : Throwable (message);
    public class NoSuchMethodError (string? message) : Error (message);
    public class NoSuchFieldError (string? message) : Error (message);
    public class AbstractMethodError (string? message) : Error (message);
}

namespace Java.Util.Concurrent
{
    [Register ("java/util/concurrent/Executor", "", "Java.Util.Concurrent.IExecutorInvoker")]
    public interface IExecutor : IJavaObject
    {
        void Execute (Java.Lang.IRunnable command);
    }

    [Register ("java/util/concurrent/Callable", "", "Java.Util.Concurrent.ICallableInvoker")]
    public interface ICallable : IJavaObject
    {
        Java.Lang.Object? Call ();
    }
}

namespace Java.Util.Concurrent.Atomic
{
    [Register ("java/util/concurrent/atomic/AtomicBoolean", DoNotGenerateAcw = true)]
    public class AtomicBoolean (IntPtr handle, JniHandleOwnership transfer) : Java.Lang.Object (handle, transfer)
    {
        public bool Get () => ((JAtomicBoolean) Vm.Get (Handle)!).get ();
    }
}

namespace Android.OS
{
    /// <summary>android.os.CancellationSignal: a cancelled signal stops the query it is handed to.</summary>
    public class CancellationSignal : Java.Lang.Object
    {
        volatile bool canceled;

        public bool IsCanceled => canceled;

        public void Cancel () => canceled = true;

        public void ThrowIfCanceled ()
        {
            if (canceled)
                throw new OperationCanceledException ("The operation has been canceled.");
        }
    }

    public class OperationCanceledException (string? message) : Java.Lang.RuntimeException (message);

    /// <summary>
    /// PrepareMainLooper here only records the calling thread's id as the main thread, whereas
    /// Android's creates a Looper for that thread and throws IllegalStateException if the main
    /// Looper was already prepared.
    /// </summary>
    public static class Looper
    {
        /// <summary>Makes the calling thread the application's main thread.</summary>
        public static void PrepareMainLooper () => Vm.MainThread = Environment.CurrentManagedThreadId;
    }
}
