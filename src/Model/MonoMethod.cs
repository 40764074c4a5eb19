/*
 * Wraps a reflected public method, either bound to an object or static, behind Run overloads that
 * take zero to seven arguments. Each constructor looks the method up once and allocates one
 * argument array sized to its parameter count. Each Run writes its arguments into the first slots
 * of that array and invokes the method with it.
 */
using System;
using System.Reflection;

namespace Model
{
    public class MonoInstanceMethod : IInstanceMethod
    {
        readonly object obj;
        readonly MethodInfo methodInfo;
        /// <summary>
        /// Reused by every call: a slot the current Run does not write keeps the value from an
        /// earlier call, or null if never set. A call with more arguments than the method has
        /// parameters throws IndexOutOfRangeException.
        /// </summary>
        readonly object[] param;

        public MonoInstanceMethod(Type type, string methodName)
        {
            // Needs a public parameterless constructor on the type; the created object receives
            // every call.
            this.obj = Activator.CreateInstance(type);
            // GetMethod(string) finds only public methods by name. It throws
            // AmbiguousMatchException for an overloaded name and returns null for a missing one,
            // which then fails at GetParameters.
            this.methodInfo = type.GetMethod(methodName);
            this.param = new object[this.methodInfo.GetParameters().Length];
        }

        /// <summary>
        /// Binds to an existing object instead of creating one. The method is still looked up on
        /// the given type, so Invoke throws TargetException if objInst is not of that type.
        /// </summary>
        public MonoInstanceMethod(Type type, string methodName, object objInst)
        {
            this.obj = objInst;
            this.methodInfo = type.GetMethod(methodName);
            this.param = new object[this.methodInfo.GetParameters().Length];
        }

        /// <summary>
        /// Exceptions thrown by the called method reach the caller wrapped in
        /// TargetInvocationException.
        /// </summary>
        public override object Run()
        {
            return this.methodInfo.Invoke(this.obj, this.param);
        }

        public override object Run(object a)
        {
            this.param[0] = a;
            return this.methodInfo.Invoke(this.obj, this.param);
        }

        public override object Run(object a, object b)
        {
            this.param[0] = a;
            this.param[1] = b;
            return this.methodInfo.Invoke(this.obj, this.param);
        }

        public override object Run(object a, object b, object c)
        {
            this.param[0] = a;
            this.param[1] = b;
            this.param[2] = c;
            return this.methodInfo.Invoke(this.obj, this.param);
        }

        public override object Run(object a, object b, object c, object d)
        {
            this.param[0] = a;
            this.param[1] = b;
            this.param[2] = c;
            this.param[3] = d;
            return this.methodInfo.Invoke(this.obj, this.param);
        }

        public override object Run(object a, object b, object c, object d, object e)
        {
            this.param[0] = a;
            this.param[1] = b;
            this.param[2] = c;
            this.param[3] = d;
            this.param[4] = e;
            return this.methodInfo.Invoke(this.obj, this.param);
        }

        public override object Run(object a, object b, object c, object d, object e, object f)
        {
            this.param[0] = a;
            this.param[1] = b;
            this.param[2] = c;
            this.param[3] = d;
            this.param[4] = e;
            this.param[5] = f;
            return this.methodInfo.Invoke(this.obj, this.param);
        }

        /// <summary>
        /// Seven arguments is the limit; a method with more parameters can only be called with its
        /// trailing slots left as they are.
        /// </summary>
        public override object Run(object a, object b, object c, object d, object e, object f, object g)
        {
            this.param[0] = a;
            this.param[1] = b;
            this.param[2] = c;
            this.param[3] = d;
            this.param[4] = e;
            this.param[5] = f;
            this.param[6] = g;
            return this.methodInfo.Invoke(this.obj, this.param);
        }
    }

    /// <summary>
    /// Uses the same scheme as the instance wrapper but with a null target, so methodName must name
    /// a static method; a public instance method of that name is found too, but Invoke then throws
    /// TargetException.
    /// </summary>
    public class MonoStaticMethod : IStaticMethod
    {
        readonly MethodInfo methodInfo;
        readonly object[] param;

        public MonoStaticMethod(Type type, string methodName)
        {
            this.methodInfo = type.GetMethod(methodName);
            this.param = new object[this.methodInfo.GetParameters().Length];
        }

        public override object Run()
        {
            return this.methodInfo.Invoke(null, this.param);
        }

        public override object Run(object a)
        {
            this.param[0] = a;
            return this.methodInfo.Invoke(null, this.param);
        }

        public override object Run(object a, object b)
        {
            this.param[0] = a;
            this.param[1] = b;
            return this.methodInfo.Invoke(null, this.param);
        }

        public override object Run(object a, object b, object c)
        {
            this.param[0] = a;
            this.param[1] = b;
            this.param[2] = c;
            return this.methodInfo.Invoke(null, this.param);
        }

        public override object Run(object a, object b, object c, object d)
        {
            this.param[0] = a;
            this.param[1] = b;
            this.param[2] = c;
            this.param[3] = d;
            return this.methodInfo.Invoke(null, this.param);
        }

        public override object Run(object a, object b, object c, object d, object e)
        {
            this.param[0] = a;
            this.param[1] = b;
            this.param[2] = c;
            this.param[3] = d;
            this.param[4] = e;
            return this.methodInfo.Invoke(null, this.param);
        }

        public override object Run(object a, object b, object c, object d, object e, object f)
        {
            this.param[0] = a;
            this.param[1] = b;
            this.param[2] = c;
            this.param[3] = d;
            this.param[4] = e;
            this.param[5] = f;
            return this.methodInfo.Invoke(null, this.param);
        }

        public override object Run(object a, object b, object c, object d, object e, object f, object g)
        {
            this.param[0] = a;
            this.param[1] = b;
            this.param[2] = c;
            this.param[3] = d;
            this.param[4] = e;
            this.param[5] = f;
            this.param[6] = g;
            return this.methodInfo.Invoke(null, this.param);
        }
    }
}
