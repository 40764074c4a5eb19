/*
 * Exposes the elements of UnityEngine.Matrix4x4 to the ILRuntime interpreter. Register looks up
 * fifteen float element fields by name through reflection. For each one it registers a boxed
 * getter, a boxed setter and a CopyToStack/AssignFromStack pair with the AppDomain. It then
 * registers a factory for a default matrix. Each getter and setter works on an object that holds a
 * boxed Matrix4x4: the getter unboxes it and reads one element, and the setter unboxes a copy,
 * changes one element and stores the copy back through its ref parameter.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using ILRuntime.CLR.TypeSystem;
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Enviorment;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;
using ILRuntime.Reflection;
using ILRuntime.CLR.Utils;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class UnityEngine_Matrix4x4_Binding
    {
        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Public, NonPublic, Instance and Static are all included, so GetField finds each
            // field by name whatever its access level or kind.
            BindingFlags flag = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
            FieldInfo field;
            Type[] args;
            Type type = typeof(UnityEngine.Matrix4x4);
            // The same field variable is reused for each element. Each group of three
            // registrations uses the FieldInfo assigned just above it, so the order of these lines
            // must stay paired.
            field = type.GetField("m02", flag);
            app.RegisterCLRFieldGetter(field, get_m02_0);
            app.RegisterCLRFieldSetter(field, set_m02_0);
            // Besides the boxed getter and setter, the field also gets a stack-based pair,
            // CopyToStack_m02_0 and AssignFromStack_m02_0, defined elsewhere in this partial
            // class.
            app.RegisterCLRFieldBinding(field, CopyToStack_m02_0, AssignFromStack_m02_0);
            field = type.GetField("m12", flag);
            app.RegisterCLRFieldGetter(field, get_m12_1);
            app.RegisterCLRFieldSetter(field, set_m12_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_m12_1, AssignFromStack_m12_1);
            field = type.GetField("m22", flag);
            app.RegisterCLRFieldGetter(field, get_m22_2);
            app.RegisterCLRFieldSetter(field, set_m22_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_m22_2, AssignFromStack_m22_2);
            field = type.GetField("m01", flag);
            app.RegisterCLRFieldGetter(field, get_m01_3);
            app.RegisterCLRFieldSetter(field, set_m01_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_m01_3, AssignFromStack_m01_3);
            field = type.GetField("m11", flag);
            app.RegisterCLRFieldGetter(field, get_m11_4);
            app.RegisterCLRFieldSetter(field, set_m11_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_m11_4, AssignFromStack_m11_4);
            field = type.GetField("m21", flag);
            app.RegisterCLRFieldGetter(field, get_m21_5);
            app.RegisterCLRFieldSetter(field, set_m21_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_m21_5, AssignFromStack_m21_5);
            field = type.GetField("m03", flag);
            app.RegisterCLRFieldGetter(field, get_m03_6);
            app.RegisterCLRFieldSetter(field, set_m03_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_m03_6, AssignFromStack_m03_6);
            field = type.GetField("m13", flag);
            app.RegisterCLRFieldGetter(field, get_m13_7);
            app.RegisterCLRFieldSetter(field, set_m13_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_m13_7, AssignFromStack_m13_7);
            field = type.GetField("m23", flag);
            app.RegisterCLRFieldGetter(field, get_m23_8);
            app.RegisterCLRFieldSetter(field, set_m23_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_m23_8, AssignFromStack_m23_8);
            field = type.GetField("m00", flag);
            app.RegisterCLRFieldGetter(field, get_m00_9);
            app.RegisterCLRFieldSetter(field, set_m00_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_m00_9, AssignFromStack_m00_9);
            field = type.GetField("m10", flag);
            app.RegisterCLRFieldGetter(field, get_m10_10);
            app.RegisterCLRFieldSetter(field, set_m10_10);
            app.RegisterCLRFieldBinding(field, CopyToStack_m10_10, AssignFromStack_m10_10);
            field = type.GetField("m20", flag);
            app.RegisterCLRFieldGetter(field, get_m20_11);
            app.RegisterCLRFieldSetter(field, set_m20_11);
            app.RegisterCLRFieldBinding(field, CopyToStack_m20_11, AssignFromStack_m20_11);
            field = type.GetField("m30", flag);
            app.RegisterCLRFieldGetter(field, get_m30_12);
            app.RegisterCLRFieldSetter(field, set_m30_12);
            app.RegisterCLRFieldBinding(field, CopyToStack_m30_12, AssignFromStack_m30_12);
            field = type.GetField("m31", flag);
            app.RegisterCLRFieldGetter(field, get_m31_13);
            app.RegisterCLRFieldSetter(field, set_m31_13);
            app.RegisterCLRFieldBinding(field, CopyToStack_m31_13, AssignFromStack_m31_13);
            field = type.GetField("m32", flag);
            app.RegisterCLRFieldGetter(field, get_m32_14);
            app.RegisterCLRFieldSetter(field, set_m32_14);
            app.RegisterCLRFieldBinding(field, CopyToStack_m32_14, AssignFromStack_m32_14);


            // This gives the AppDomain a way to build a default matrix. Because Matrix4x4 is a
            // struct, new Matrix4x4() has every element set to 0.
            app.RegisterCLRCreateDefaultInstance(type, () => new UnityEngine.Matrix4x4());
        }

        /// <summary>
        /// The argument must hold a boxed Matrix4x4. Unboxing null into the struct throws, and so
        /// does a box of any other type. The float result is boxed again to return it as object.
        /// </summary>
        static object get_m02_0(ref object o)
        {
            return ((UnityEngine.Matrix4x4)o).m02;
        }
        /// <summary>
        /// Matrix4x4 is a value type, so changing a field of the boxed object in place is not
        /// possible through a cast. The setter works on a copy and replaces the caller's reference
        /// instead.
        /// </summary>
        static void set_m02_0(ref object o, object v)
        {
            // The cast makes a local copy. For example, if o holds a matrix with m02 = 0 and v is
            // 2f, then t.m02 becomes 2, while the box in o still reads 0 until the next
            // assignment.
            var t = (UnityEngine.Matrix4x4)o;
            // The unbox needs v to be a boxed float exactly. A boxed double or int throws
            // InvalidCastException rather than converting.
            t.m02 = (Single)v;
            // Without this write-back the change would stay on the discarded local copy, and the
            // caller would still see the old element value. Here o gets a new box that holds the
            // updated matrix.
            o = t;
        }
        static object get_m12_1(ref object o)
        {
            return ((UnityEngine.Matrix4x4)o).m12;
        }
        static void set_m12_1(ref object o, object v)
        {
            var t = (UnityEngine.Matrix4x4)o;
            t.m12 = (Single)v;
            o = t;
        }
        static object get_m22_2(ref object o)
        {
            return ((UnityEngine.Matrix4x4)o).m22;
        }
        static void set_m22_2(ref object o, object v)
        {
            var t = (UnityEngine.Matrix4x4)o;
            t.m22 = (Single)v;
            o = t;
        }
        static object get_m01_3(ref object o)
        {
            return ((UnityEngine.Matrix4x4)o).m01;
        }
        static void set_m01_3(ref object o, object v)
        {
            var t = (UnityEngine.Matrix4x4)o;
            t.m01 = (Single)v;
            o = t;
        }
        static object get_m11_4(ref object o)
        {
            return ((UnityEngine.Matrix4x4)o).m11;
        }
        static void set_m11_4(ref object o, object v)
        {
            var t = (UnityEngine.Matrix4x4)o;
            t.m11 = (Single)v;
            o = t;
        }
        static object get_m21_5(ref object o)
        {
            return ((UnityEngine.Matrix4x4)o).m21;
        }
        static void set_m21_5(ref object o, object v)
        {
            var t = (UnityEngine.Matrix4x4)o;
            t.m21 = (Single)v;
            o = t;
        }
        static object get_m03_6(ref object o)
        {
            return ((UnityEngine.Matrix4x4)o).m03;
        }
        static void set_m03_6(ref object o, object v)
        {
            var t = (UnityEngine.Matrix4x4)o;
            t.m03 = (Single)v;
            o = t;
        }
        static object get_m13_7(ref object o)
        {
            return ((UnityEngine.Matrix4x4)o).m13;
        }
        static void set_m13_7(ref object o, object v)
        {
            var t = (UnityEngine.Matrix4x4)o;
            t.m13 = (Single)v;
            o = t;
        }
        static object get_m23_8(ref object o)
        {
            return ((UnityEngine.Matrix4x4)o).m23;
        }
        static void set_m23_8(ref object o, object v)
        {
            var t = (UnityEngine.Matrix4x4)o;
            t.m23 = (Single)v;
            o = t;
        }
        static object get_m00_9(ref object o)
        {
            return ((UnityEngine.Matrix4x4)o).m00;
        }
        static void set_m00_9(ref object o, object v)
        {
            var t = (UnityEngine.Matrix4x4)o;
            t.m00 = (Single)v;
            o = t;
        }
        static object get_m10_10(ref object o)
        {
            return ((UnityEngine.Matrix4x4)o).m10;
        }
        static void set_m10_10(ref object o, object v)
        {
            var t = (UnityEngine.Matrix4x4)o;
            t.m10 = (Single)v;
            o = t;
        }
        static object get_m20_11(ref object o)
        {
            return ((UnityEngine.Matrix4x4)o).m20;
        }
        static void set_m20_11(ref object o, object v)
        {
            var t = (UnityEngine.Matrix4x4)o;
            t.m20 = (Single)v;
            o = t;
        }
        static object get_m30_12(ref object o)
        {
            return ((UnityEngine.Matrix4x4)o).m30;
        }
        static void set_m30_12(ref object o, object v)
        {
            var t = (UnityEngine.Matrix4x4)o;
            t.m30 = (Single)v;
            o = t;
        }
        static object get_m31_13(ref object o)
        {
            return ((UnityEngine.Matrix4x4)o).m31;
        }
        static void set_m31_13(ref object o, object v)
        {
            var t = (UnityEngine.Matrix4x4)o;
            t.m31 = (Single)v;
            o = t;
        }
        /// <summary>
        /// This follows the same unbox-and-read pattern as the other getters, here for the m32
        /// element.
        /// </summary>
        static object get_m32_14(ref object o)
        {
            return ((UnityEngine.Matrix4x4)o).m32;
        }
        /// <summary>
        /// The same copy, modify and write-back steps as set_m02_0 apply, here for m32. The caller
        /// must use the updated o afterward.
        /// </summary>
        static void set_m32_14(ref object o, object v)
        {
            var t = (UnityEngine.Matrix4x4)o;
            t.m32 = (Single)v;
            o = t;
        }
    }
}
