/*
 * Gives interpreted code read and write access to single cells of UnityEngine.Matrix4x4 through
 * paired stack callbacks. Each CopyToStack getter casts the boxed matrix in o, reads one float
 * cell and pushes it at __ret, returning the position past the pushed value. Each AssignFromStack
 * setter reads a float from its slot, writes it into an unboxed copy and puts the reboxed copy
 * into o, returning the slot pointer unchanged. Cells are named by row then column, so m12 is row
 * 1, column 2, and both callbacks of a pair share one number suffix.
 */
using System;
using System.Collections.Generic;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Stack bindings of the fifteen registered cells. Matrix4x4 is a struct, so an assignment changes an
    /// unboxed copy and boxes it back into o.
    /// </summary>
    unsafe partial class UnityEngine_Matrix4x4_Binding
    {
        /// <summary>
        /// Getter for m02, row 0 column 2; it pushes 0 for Matrix4x4.identity, and o is only read,
        /// so the caller's box is left as it was.
        /// </summary>
        static StackObject* CopyToStack_m02_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            System.Single result_of_this_method = ((UnityEngine.Matrix4x4)o).m02;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Setter for m02; the slot is neither freed nor advanced past, since the same pointer is
        /// returned.
        /// </summary>
        static StackObject* AssignFromStack_m02_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // If this conversion or the cast below throws, o still holds the old box, because it
            // is replaced only at the end.
            System.Single @m02 = (System.Single)typeof(System.Single).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            var t = (UnityEngine.Matrix4x4)o;
            t.m02 = @m02;
            // This gives o a new box; anything else still holding the old box keeps seeing the old
            // cell value.
            o = t;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Getter for m12; Matrix4x4.Rotate(Quaternion.Euler(90, 0, 0)) gives about -1 here.
        /// </summary>
        static StackObject* CopyToStack_m12_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            System.Single result_of_this_method = ((UnityEngine.Matrix4x4)o).m12;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Setter for m12, following the same order of read, copy, write and rebox as the m02
        /// setter.
        /// </summary>
        static StackObject* AssignFromStack_m12_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Single @m12 = (System.Single)typeof(System.Single).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            var t = (UnityEngine.Matrix4x4)o;
            t.m12 = @m12;
            o = t;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Getter for m22, a diagonal cell; Matrix4x4.Scale(new Vector3(2, 3, 4)) gives 4, and
        /// identity gives 1.
        /// </summary>
        static StackObject* CopyToStack_m22_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            System.Single result_of_this_method = ((UnityEngine.Matrix4x4)o).m22;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Setter for m22; on a pure scale matrix it sets the z factor alone, so writing 1 into
        /// Scale(2, 3, 4) leaves a scale of (2, 3, 1).
        /// </summary>
        static StackObject* AssignFromStack_m22_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Single @m22 = (System.Single)typeof(System.Single).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            var t = (UnityEngine.Matrix4x4)o;
            t.m22 = @m22;
            o = t;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Getter for m01; Rotate(Quaternion.Euler(0, 0, 90)) gives about -1, since a 90 degree
        /// turn about z sends the y axis to minus x.
        /// </summary>
        static StackObject* CopyToStack_m01_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            System.Single result_of_this_method = ((UnityEngine.Matrix4x4)o).m01;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Setter for m01; like every setter here it converts, then assigns, then reboxes.
        /// </summary>
        static StackObject* AssignFromStack_m01_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Single @m01 = (System.Single)typeof(System.Single).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            var t = (UnityEngine.Matrix4x4)o;
            t.m01 = @m01;
            o = t;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Getter for m11, the y factor of a pure scale matrix: Scale(2, 3, 4) gives 3.
        /// </summary>
        static StackObject* CopyToStack_m11_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            System.Single result_of_this_method = ((UnityEngine.Matrix4x4)o).m11;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Setter for m11; writing 0 into a pure scale matrix collapses every transformed y to 0.
        /// </summary>
        static StackObject* AssignFromStack_m11_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Single @m11 = (System.Single)typeof(System.Single).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            var t = (UnityEngine.Matrix4x4)o;
            t.m11 = @m11;
            o = t;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Getter for m21; Rotate(Quaternion.Euler(90, 0, 0)) gives about 1, the opposite sign of
        /// m12 in that matrix.
        /// </summary>
        static StackObject* CopyToStack_m21_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            System.Single result_of_this_method = ((UnityEngine.Matrix4x4)o).m21;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Setter for m21; nothing here keeps the matrix orthonormal, so a lone write can turn a
        /// rotation into a shear.
        /// </summary>
        static StackObject* AssignFromStack_m21_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Single @m21 = (System.Single)typeof(System.Single).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            var t = (UnityEngine.Matrix4x4)o;
            t.m21 = @m21;
            o = t;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Getter for m03, the x translation: Matrix4x4.Translate(new Vector3(1, 2, 3)) gives 1.
        /// </summary>
        static StackObject* CopyToStack_m03_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            System.Single result_of_this_method = ((UnityEngine.Matrix4x4)o).m03;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Setter for m03; MultiplyPoint3x4 adds this cell to every transformed x, so raising it by
        /// 5 moves points 5 units along x.
        /// </summary>
        static StackObject* AssignFromStack_m03_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Single @m03 = (System.Single)typeof(System.Single).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            var t = (UnityEngine.Matrix4x4)o;
            t.m03 = @m03;
            o = t;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Getter for m13, the y translation; Translate(1, 2, 3) gives 2.
        /// </summary>
        static StackObject* CopyToStack_m13_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            System.Single result_of_this_method = ((UnityEngine.Matrix4x4)o).m13;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Setter for m13; MultiplyVector ignores this cell, so only points shift and directions do
        /// not.
        /// </summary>
        static StackObject* AssignFromStack_m13_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Single @m13 = (System.Single)typeof(System.Single).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            var t = (UnityEngine.Matrix4x4)o;
            t.m13 = @m13;
            o = t;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Getter for m23, the z translation; Translate(1, 2, 3) gives 3.
        /// </summary>
        static StackObject* CopyToStack_m23_8(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            System.Single result_of_this_method = ((UnityEngine.Matrix4x4)o).m23;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Setter for m23; once o is replaced, GetColumn(3) on the stored matrix reports this value
        /// as its z.
        /// </summary>
        static StackObject* AssignFromStack_m23_8(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Single @m23 = (System.Single)typeof(System.Single).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            var t = (UnityEngine.Matrix4x4)o;
            t.m23 = @m23;
            o = t;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Getter for m00, the first diagonal cell; Scale(2, 3, 4) gives 2, and identity gives 1.
        /// </summary>
        static StackObject* CopyToStack_m00_9(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            System.Single result_of_this_method = ((UnityEngine.Matrix4x4)o).m00;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Setter for m00; writing -1 into identity mirrors every transformed x.
        /// </summary>
        static StackObject* AssignFromStack_m00_9(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Single @m00 = (System.Single)typeof(System.Single).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            var t = (UnityEngine.Matrix4x4)o;
            t.m00 = @m00;
            o = t;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Getter for m10; Rotate(Quaternion.Euler(0, 0, 90)) gives about 1, as the x axis turns
        /// onto y.
        /// </summary>
        static StackObject* CopyToStack_m10_10(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            System.Single result_of_this_method = ((UnityEngine.Matrix4x4)o).m10;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Setter for m10; any float, including NaN or infinity, is stored as given.
        /// </summary>
        static StackObject* AssignFromStack_m10_10(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Single @m10 = (System.Single)typeof(System.Single).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            var t = (UnityEngine.Matrix4x4)o;
            t.m10 = @m10;
            o = t;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Getter for m20; Rotate(Quaternion.Euler(0, 90, 0)) gives about -1.
        /// </summary>
        static StackObject* CopyToStack_m20_11(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            System.Single result_of_this_method = ((UnityEngine.Matrix4x4)o).m20;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Setter for m20, with the same ordering as the other setters, so a failed conversion
        /// leaves the stored matrix unchanged.
        /// </summary>
        static StackObject* AssignFromStack_m20_11(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Single @m20 = (System.Single)typeof(System.Single).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            var t = (UnityEngine.Matrix4x4)o;
            t.m20 = @m20;
            o = t;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Getter for m30, bottom row column 0; Translate, Rotate and Scale all leave 0 here.
        /// </summary>
        static StackObject* CopyToStack_m30_12(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            System.Single result_of_this_method = ((UnityEngine.Matrix4x4)o).m30;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Setter for m30; MultiplyPoint3x4 ignores the bottom row, while MultiplyPoint divides by
        /// a w built from it, so only MultiplyPoint sees this cell.
        /// </summary>
        static StackObject* AssignFromStack_m30_12(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Single @m30 = (System.Single)typeof(System.Single).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            var t = (UnityEngine.Matrix4x4)o;
            t.m30 = @m30;
            o = t;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Getter for m31, bottom row column 1; 0 for identity and for any matrix built by
        /// Matrix4x4.TRS.
        /// </summary>
        static StackObject* CopyToStack_m31_13(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            System.Single result_of_this_method = ((UnityEngine.Matrix4x4)o).m31;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Setter for m31; a non-zero value makes MultiplyPoint's w depend on the input y.
        /// </summary>
        static StackObject* AssignFromStack_m31_13(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Single @m31 = (System.Single)typeof(System.Single).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            var t = (UnityEngine.Matrix4x4)o;
            t.m31 = @m31;
            o = t;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Getter for m32; 0 for affine matrices and -1 for Matrix4x4.Perspective, whose w then
        /// equals minus the input z.
        /// </summary>
        static StackObject* CopyToStack_m32_14(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            System.Single result_of_this_method = ((UnityEngine.Matrix4x4)o).m32;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Setter for m32, the last cell in this binding; like the others it returns its slot
        /// pointer for the caller to handle.
        /// </summary>
        static StackObject* AssignFromStack_m32_14(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Single @m32 = (System.Single)typeof(System.Single).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            var t = (UnityEngine.Matrix4x4)o;
            t.m32 = @m32;
            o = t;
            return ptr_of_this_method;
        }
    }
}
