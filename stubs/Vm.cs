/*
 * Stand-in for the Java virtual machine behind JNI: a table of handles to Java-side objects,
 * conversions between Java-side values and managed peers, and method calls looked up by the
 * "name.(signature)" keys the bindings use. A Java-side call on an object whose managed peer
 * overrides a [Register]ed member goes through that member's connector, as the VM would.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using Android.Runtime;
using Java.Interop;

namespace JavaSide
{
    /// <summary>Names the Java class a Java-side type stands for.</summary>
    [AttributeUsage (AttributeTargets.Class)]
    public sealed class JavaClassAttribute (string name) : Attribute
    {
        public string Name { get; } = name;
    }

    /// <summary>Picks one of several overloads of a Java-side method by its JNI signature.</summary>
    [AttributeUsage (AttributeTargets.Method)]
    public sealed class SigAttribute (string signature) : Attribute
    {
        public string Signature { get; } = signature;

        /// <summary>The Java name, where the C# name has to differ from it.</summary>
        public string? Name { get; init; }
    }

    /// <summary>java.lang.Object on the Java side; Peer is the managed object of a managed subclass.</summary>
    [JavaClass ("java/lang/Object")]
    public class JObject
    {
        public Java.Lang.Object? Peer;

        public virtual JClass getClass () => Peer != null ? JClass.For (Peer.GetType ()) : JClass.ForName (JClass.NameOf (GetType ()));

        public override string ToString () => getClass ().Name + "@" + RuntimeHelpers.GetHashCode (this).ToString ("x");
    }

    /// <summary>java.lang.Class: one instance per class name.</summary>
    [JavaClass ("java/lang/Class")]
    public sealed class JClass : JObject
    {
        static readonly Dictionary<string, JClass> classes = new ();
        static Dictionary<string, Type>? javaSideTypes;

        public string Name { get; private init; } = "";
        public Type? JavaSideType { get; private init; }
        public Type? ManagedType { get; private init; }

        public static string NameOf (Type javaSideType) => javaSideType.GetCustomAttribute<JavaClassAttribute> ()?.Name ?? NameOf (javaSideType.BaseType!);

        public static JClass ForName (string name)
        {
            lock (classes) {
                javaSideTypes ??= typeof (JObject).Assembly.GetTypes ()
                    .Where (t => t.GetCustomAttribute<JavaClassAttribute> () != null)
                    .ToDictionary (t => t.GetCustomAttribute<JavaClassAttribute> ()!.Name);
                if (!classes.TryGetValue (name, out var c))
                    classes [name] = c = new JClass { Name = name, JavaSideType = javaSideTypes.GetValueOrDefault (name) };
                return c;
            }
        }

        /// <summary>The class of a managed type: its bound Java class, or a class of its own.</summary>
        public static JClass For (Type managed)
        {
            var register = managed.GetCustomAttribute<RegisterAttribute> (false);
            if (register != null && register.DoNotGenerateAcw)
                return ForName (register.Name);
            string name = managed.FullName!.Replace ('.', '/');
            lock (classes) {
                if (!classes.TryGetValue (name, out var c))
                    classes [name] = c = new JClass { Name = name, ManagedType = managed };
                return c;
            }
        }

        public bool isInstance (object? o)
        {
            if (o is JObject { Peer: not null } j && ManagedType != null)
                return ManagedType.IsInstanceOfType (j.Peer);
            return o is JObject jo && (jo.getClass () == this || (JavaSideType?.IsInstanceOfType (jo) ?? false));
        }

        public string getName () => Name.Replace ('/', '.');
    }

    /// <summary>java.lang.Runnable implemented on the Java side.</summary>
    [JavaClass ("java/lang/Runnable")]
    public sealed class JRunnable (Action action) : JObject
    {
        public void run () => action ();
    }

    [JavaClass ("java/lang/ThreadLocal")]
    public sealed class JThreadLocal : JObject
    {
        readonly System.Threading.ThreadLocal<object?> value = new ();
        public object? get () => value.Value;
        public void set (object? v) => value.Value = v;
    }

    [JavaClass ("java/util/concurrent/atomic/AtomicBoolean")]
    public sealed class JAtomicBoolean : JObject
    {
        int value;
        public bool get () => System.Threading.Volatile.Read (ref value) != 0;
        public void set (bool v) => System.Threading.Volatile.Write (ref value, v ? 1 : 0);
        public bool compareAndSet (bool expect, bool update) =>
            System.Threading.Interlocked.CompareExchange (ref value, update ? 1 : 0, expect ? 1 : 0) == (expect ? 1 : 0);
    }

    /// <summary>The handle table and the calls between the Java side and managed code.</summary>
    public static unsafe class Vm
    {
        static readonly object gate = new ();
        static readonly Dictionary<IntPtr, object> strong = new ();
        static readonly Dictionary<IntPtr, WeakReference<object>> weak = new ();
        static readonly HashSet<IntPtr> transient = new ();
        static readonly ConditionalWeakTable<object, StrongBox<IntPtr>> handles = new ();
        static readonly Dictionary<IntPtr, WeakReference<Java.Lang.Object>> wrappers = new ();
        static readonly Dictionary<(Type, string), MethodInfo?> methods = new ();
        static readonly Dictionary<(Type, string), Delegate?> overrides = new ();
        static Dictionary<string, List<Type>>? bound;
        static long next;

        /// <summary>The thread Java-side code treats as the main thread: the first one to use the runtime.</summary>
        public static int MainThread = Environment.CurrentManagedThreadId;

        public static bool IsMainThread => Environment.CurrentManagedThreadId == MainThread;

        /// <summary>The stable handle of a Java-side object; 0 for null.</summary>
        public static IntPtr Handle (object? o)
        {
            if (o == null)
                return IntPtr.Zero;
            lock (gate) {
                if (handles.TryGetValue (o, out var box) && (strong.ContainsKey (box.Value) || weak.ContainsKey (box.Value)))
                    return box.Value;
                var h = new IntPtr (++next);
                handles.AddOrUpdate (o, new StrongBox<IntPtr> (h));
                if (o is JObject { Peer: not null })
                    weak [h] = new WeakReference<object> (o);
                else
                    strong [h] = o;
                return h;
            }
        }

        /// <summary>A handle that DeleteLocalRef releases again, for strings and arrays made for one call.</summary>
        public static IntPtr Transient (object? o)
        {
            if (o == null)
                return IntPtr.Zero;
            lock (gate) {
                bool existed = handles.TryGetValue (o, out var box) && (strong.ContainsKey (box.Value) || weak.ContainsKey (box.Value));
                var h = Handle (o);
                if (!existed && strong.ContainsKey (h))
                    transient.Add (h);
                return h;
            }
        }

        public static void Delete (IntPtr h)
        {
            lock (gate)
                if (transient.Remove (h))
                    strong.Remove (h);
        }

        public static object? Get (IntPtr h)
        {
            if (h == IntPtr.Zero)
                return null;
            lock (gate) {
                if (strong.TryGetValue (h, out var o))
                    return o;
                if (weak.TryGetValue (h, out var w) && w.TryGetTarget (out o))
                    return o;
            }
            throw new ArgumentException ($"Invalid JNI handle 0x{h:x}.");
        }

        /// <summary>Makes a managed object the peer of a Java-side object; the table then holds it weakly.</summary>
        internal static void Attach (IntPtr h, Java.Lang.Object peer)
        {
            lock (gate) {
                var o = strong [h];
                ((JObject) o).Peer = peer;
                strong.Remove (h);
                transient.Remove (h);
                weak [h] = new WeakReference<object> (o);
            }
        }

        /// <summary>Records a wrapper of a handle; the handle then outlives the call that handed it over.</summary>
        internal static void RegisterWrapper (IntPtr h, Java.Lang.Object wrapper)
        {
            lock (gate) {
                wrappers [h] = new WeakReference<Java.Lang.Object> (wrapper);
                transient.Remove (h);
            }
        }

        public static bool IsBindingType (Type t) => t.GetCustomAttribute<RegisterAttribute> (false) is { DoNotGenerateAcw: true };

        /// <summary>The managed object for a handle: its peer, a live wrapper, or a new wrapper (an Invoker for abstract types).</summary>
        public static object? GetObject (IntPtr h, Type t)
        {
            var o = Get (h);
            if (o == null)
                return null;
            if (o is JObject { Peer: not null } j && t.IsInstanceOfType (j.Peer))
                return j.Peer;
            lock (gate)
                if (wrappers.TryGetValue (h, out var w) && w.TryGetTarget (out var live) && t.IsInstanceOfType (live))
                    return live;
            Type type = WrapperType (o, t);
            if (type.IsAbstract || type.IsInterface)
                type = type.Assembly.GetType (type.FullName + "Invoker", true)!;
            return Activator.CreateInstance (type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null,
                new object [] { h, JniHandleOwnership.DoNotTransfer }, null);
        }

        static Type WrapperType (object o, Type t)
        {
            lock (gate) {
                bound ??= AppDomain.CurrentDomain.GetAssemblies ().SelectMany (a => a.GetTypes ())
                    .Where (x => !x.Name.EndsWith ("Invoker") && x.GetCustomAttribute<RegisterAttribute> (false) is { } r
                        && (r.DoNotGenerateAcw || x.IsInterface))
                    .GroupBy (x => x.GetCustomAttribute<RegisterAttribute> (false)!.Name)
                    .ToDictionary (g => g.Key, g => g.ToList ());
            }
            for (var c = o.GetType (); c != null && c != typeof (object); c = c.BaseType)
                if (c.GetCustomAttribute<JavaClassAttribute> (false) is { } jc && bound.TryGetValue (jc.Name, out var types)
                    && types.FirstOrDefault (t.IsAssignableFrom) is { } found)
                    return found;
            return t;
        }

        /// <summary>A Java-side value as a managed value of type t.</summary>
        public static object? ToManaged (object? o, Type t)
        {
            if (o == null)
                return null;
            if (o is string || o.GetType ().IsPrimitive)
                return t.IsAssignableFrom (o.GetType ()) ? o : t.IsPrimitive ? Convert.ChangeType (o, t) : GetObject (Handle (o), t);
            if (t == typeof (object))
                t = o is List<object?> ? typeof (IList) : typeof (Java.Lang.Object);
            if (t == typeof (IList) && o is List<object?> l)
                return new JavaList<object> (l);
            if (t.IsGenericType && !typeof (Java.Lang.Object).IsAssignableFrom (t)) {
                var args = t.GetGenericArguments ();
                Type? wrapper = o switch {
                    List<object?> => typeof (JavaList<>).MakeGenericType (args),
                    HashSet<object?> => typeof (JavaSet<>).MakeGenericType (args),
                    Dictionary<object, object?> => typeof (JavaDictionary<,>).MakeGenericType (args),
                    _ => null,
                };
                if (wrapper != null)
                    return Activator.CreateInstance (wrapper, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null, new [] { o }, null);
            }
            return GetObject (Handle (o), t);
        }

        public static T? ToManaged<T> (object? o) => (T?) ToManaged (o, typeof (T));

        /// <summary>A managed value as a Java-side value; collections are copied unless they are backed by Java.</summary>
        public static object? ToJava (object? m) => m switch {
            null => null,
            string s => s,
            IJavaBacked b => b.JavaObject,
            IJavaObject j => Get (j.Handle),
            IDictionary d => d.Keys.Cast<object> ().ToDictionary (k => ToJava (k)!, k => ToJava (d [k])),
            IList l => l.Cast<object?> ().Select (ToJava).ToList (),
            IEnumerable e => e.Cast<object?> ().Select (ToJava).ToHashSet (),
            _ => m,
        };

        /// <summary>The managed object a Java-side object stands for, for calling an interface it implements.</summary>
        public static T Managed<T> (object? o) where T : class => o is JObject { Peer: T p } ? p : (T) ToManaged (o, typeof (T))!;

        /// <summary>Runs a java.lang.Runnable, Java-side or managed.</summary>
        public static void Run (object? runnable)
        {
            if (runnable is JRunnable r)
                r.run ();
            else
                Managed<Java.Lang.IRunnable> (runnable).Run ();
        }

        /// <summary>
        /// A virtual call made by Java-side code: reaches the managed override through its
        /// connector when the object's managed peer overrides the registered member, else runs the
        /// Java-side method.
        /// </summary>
        public static object? Call (JObject target, string name, string signature, params object? [] args)
        {
            if (target.Peer != null && Override (target.Peer.GetType (), name, signature) is { } d) {
                var ps = d.GetType ().GetMethod ("Invoke")!.GetParameters ();
                var a = new object? [ps.Length];
                a [0] = IntPtr.Zero;
                a [1] = Handle (target);
                for (int i = 0; i < args.Length; i++)
                    a [i + 2] = ps [i + 2].ParameterType == typeof (IntPtr) ? Transient (args [i]) : args [i];
                object? r;
                try {
                    r = Invoke (() => d.DynamicInvoke (a));
                } finally {
                    for (int i = 2; i < a.Length; i++)
                        if (a [i] is IntPtr arg)
                            Delete (arg);
                }
                if (r is not IntPtr h)
                    return r;
                var o = Get (h);
                Delete (h);
                return o;
            }
            return CallJava (target.GetType (), target, name + "." + signature, args);
        }

        static Delegate? Override (Type type, string name, string signature)
        {
            lock (gate)
                if (overrides.TryGetValue ((type, name + signature), out var cached))
                    return cached;
            Delegate? found = null;
            for (var t = type; found == null && t != null && !IsBindingType (t); t = t.BaseType) {
                foreach (var m in t.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
                    var b = m.GetBaseDefinition ();
                    if (b == m || b.GetCustomAttribute<RegisterAttribute> () is not { } r || r.Name != name || r.Signature != signature || string.IsNullOrEmpty (r.Connector))
                        continue;
                    var connector = b.DeclaringType!.GetMethod (r.Connector, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)!;
                    found = (Delegate) connector.Invoke (null, null)!;
                    break;
                }
            }
            lock (gate)
                overrides [(type, name + signature)] = found;
            return found;
        }

        /// <summary>Runs the Java-side method of a class found by its "name.(signature)" key.</summary>
        public static object? CallJava (Type javaSideType, object? target, string key, object? [] args)
        {
            var m = Method (javaSideType, key);
            if (m == null) {
                if (key.StartsWith ("ctor."))
                    return null;
                throw new Java.Lang.NoSuchMethodError (JClass.NameOf (javaSideType) + "." + key);
            }
            return Invoke (() => m.Invoke (target, args));
        }

        static MethodInfo? Method (Type type, string key)
        {
            lock (gate) {
                if (methods.TryGetValue ((type, key), out var m))
                    return m;
                int dot = key.IndexOf ('.');
                string name = key [..dot], sig = key [(dot + 1)..];
                var all = type.GetMethods (BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                m = all.FirstOrDefault (x => x.GetCustomAttribute<SigAttribute> () is { } s && s.Signature == sig && (s.Name ?? x.Name) == name);
                if (m == null && all.Count (x => x.Name == name) == 1)
                    m = all.First (x => x.Name == name);
                return methods [(type, key)] = m;
            }
        }

        static object? Invoke (Func<object?> call)
        {
            try {
                return call ();
            } catch (TargetInvocationException e) when (e.InnerException != null) {
                ExceptionDispatchInfo.Throw (e.InnerException);
                throw;
            }
        }

        /// <summary>Turns the packed arguments of a JNI call into Java-side values, driven by the signature.</summary>
        public static object? [] Arguments (string key, JniArgumentValue* args)
        {
            string sig = key [(key.IndexOf ('(') + 1)..key.IndexOf (')')];
            var result = new List<object?> ();
            for (int i = 0, n = 0; i < sig.Length; i++, n++) {
                char c = sig [i];
                int start = i;
                while (sig [i] == '[')
                    i++;
                if (sig [i] == 'L')
                    i = sig.IndexOf (';', i);
                result.Add ((c, i == start) switch {
                    ('I', true) => args [n].IntValue,
                    ('Z', true) => args [n].BooleanValue,
                    ('J', true) => args [n].LongValue,
                    _ => Get (args [n].ObjectHandle),
                });
            }
            return result.ToArray ();
        }
    }
}
