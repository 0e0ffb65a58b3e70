/*
 * Stand-in for Java.Interop: the member tables (JniPeerMembers) through which the bindings reach
 * Java fields, methods and constructors by their "name.descriptor" keys, and the reference and
 * argument types of JNI calls. Calls go to the Java side in JavaSide.Vm.
 */
using System;
using Android.Runtime;
using JavaSide;

namespace Java.Interop
{
    public readonly struct JniObjectReference (IntPtr handle)
    {
        public IntPtr Handle { get; } = handle;
    }

    /// <summary>One argument of a JNI call: an object handle, an int, a long or a boolean.</summary>
    public readonly struct JniArgumentValue
    {
        public readonly IntPtr ObjectHandle;
        public readonly int IntValue;
        public readonly long LongValue;
        public readonly bool BooleanValue;

        public JniArgumentValue (IntPtr value) { ObjectHandle = value; IntValue = 0; LongValue = 0; BooleanValue = false; }
        public JniArgumentValue (int value) { ObjectHandle = IntPtr.Zero; IntValue = value; LongValue = value; BooleanValue = false; }
        public JniArgumentValue (bool value) { ObjectHandle = IntPtr.Zero; IntValue = 0; LongValue = 0; BooleanValue = value; }
    }

    [AttributeUsage (AttributeTargets.Method | AttributeTargets.Class | AttributeTargets.Property)]
    public sealed class JavaTypeParametersAttribute (string [] typeParameters) : Attribute
    {
        public string [] TypeParameters { get; } = typeParameters;
    }

    public sealed class JniType (JClass javaClass)
    {
        public JniObjectReference PeerReference { get; } = new (Vm.Handle (javaClass));
    }

    public class JniPeerMembers
    {
        public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
        {
            var javaClass = JClass.ForName (jniPeerTypeName);
            JavaSideType = javaClass.JavaSideType ?? typeof (JObject);
            JniPeerType = new JniType (javaClass);
            ManagedPeerType = managedPeerType;
            InstanceMethods = new JniInstanceMethods (this);
            InstanceFields = new JniInstanceFields ();
            StaticFields = new JniStaticFields (this);
            StaticMethods = new JniStaticMethods (this);
        }

        internal Type JavaSideType { get; }
        public JniType JniPeerType { get; }
        public Type ManagedPeerType { get; }
        public JniInstanceMethods InstanceMethods { get; }
        public JniInstanceFields InstanceFields { get; }
        public JniStaticFields StaticFields { get; }
        public JniStaticMethods StaticMethods { get; }
    }

    /// <summary>
    /// Runs the Java-side method of the member table's class. A virtual call from .NET reaches
    /// the same Java-side code as a nonvirtual one: a managed override is only ever called from
    /// the Java side, so base calls from an override do not loop.
    /// </summary>
    public sealed unsafe class JniInstanceMethods (JniPeerMembers members)
    {
        object? Call (string key, IJavaObject self, JniArgumentValue* args) =>
            Vm.CallJava (members.JavaSideType, Vm.Get (self.Handle), key, Vm.Arguments (key, args));

        static JniObjectReference Ref (object? o) => new (Vm.Handle (o));

        public void InvokeVirtualVoidMethod (string key, IJavaObject self, JniArgumentValue* args) => Call (key, self, args);
        public void InvokeNonvirtualVoidMethod (string key, IJavaObject self, JniArgumentValue* args) => Call (key, self, args);
        public void InvokeAbstractVoidMethod (string key, IJavaObject self, JniArgumentValue* args) => Call (key, self, args);
        public bool InvokeVirtualBooleanMethod (string key, IJavaObject self, JniArgumentValue* args) => (bool) Call (key, self, args)!;
        public bool InvokeNonvirtualBooleanMethod (string key, IJavaObject self, JniArgumentValue* args) => (bool) Call (key, self, args)!;
        public JniObjectReference InvokeVirtualObjectMethod (string key, IJavaObject self, JniArgumentValue* args) => Ref (Call (key, self, args));
        public JniObjectReference InvokeNonvirtualObjectMethod (string key, IJavaObject self, JniArgumentValue* args) => Ref (Call (key, self, args));
        public JniObjectReference InvokeAbstractObjectMethod (string key, IJavaObject self, JniArgumentValue* args) => Ref (Call (key, self, args));

        /// <summary>Allocates the Java-side object; FinishCreateInstance then runs its constructor.</summary>
        public JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* args) =>
            Ref (Activator.CreateInstance (members.JavaSideType));

        public void FinishCreateInstance (string constructorSignature, IJavaObject self, JniArgumentValue* args)
        {
            string key = "ctor." + constructorSignature;
            Vm.CallJava (members.JavaSideType, Vm.Get (self.Handle), key, Vm.Arguments (key, args));
        }
    }

    public sealed class JniInstanceFields
    {
        /// <summary>
        /// Only the part of the key before the dot is used to find the field on the object's
        /// runtime type; the descriptor is ignored in this stub, unlike Java.Interop, where it must
        /// match the field's type.
        /// </summary>
        static System.Reflection.FieldInfo Field (string key, object target) =>
            target.GetType ().GetField (key [..key.IndexOf ('.')]) ?? throw new Java.Lang.NoSuchFieldError (key);

        public JniObjectReference GetObjectValue (string key, IJavaObject self)
        {
            var target = Vm.Get (self.Handle)!;
            return new JniObjectReference (Vm.Handle (Field (key, target).GetValue (target)));
        }

        public int GetInt32Value (string key, IJavaObject self)
        {
            var target = Vm.Get (self.Handle)!;
            return (int) Field (key, target).GetValue (target)!;
        }

        public bool GetBooleanValue (string key, IJavaObject self)
        {
            var target = Vm.Get (self.Handle)!;
            return (bool) Field (key, target).GetValue (target)!;
        }

        public void SetValue (string key, IJavaObject self, JniObjectReference value)
        {
            var target = Vm.Get (self.Handle)!;
            Field (key, target).SetValue (target, Vm.Get (value.Handle));
        }
    }

    public sealed class JniStaticFields (JniPeerMembers members)
    {
        public JniObjectReference GetObjectValue (string key) =>
            new (Vm.Handle (members.JavaSideType.GetField (key [..key.IndexOf ('.')])?.GetValue (null)));
    }

    public sealed unsafe class JniStaticMethods (JniPeerMembers members)
    {
        public JniObjectReference InvokeObjectMethod (string key, JniArgumentValue* args) =>
            new (Vm.Handle (Vm.CallJava (members.JavaSideType, null, key, Vm.Arguments (key, args))));
    }
}
