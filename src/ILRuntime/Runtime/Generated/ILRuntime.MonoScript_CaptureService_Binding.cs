/*
 * Lets interpreted script code use the host CaptureService class directly instead of going through
 * reflection on every call. Register runs once per AppDomain. It looks up the Render method, the
 * texture getter and seven fields by reflection and gives the interpreter a native handler for
 * each. The method handlers take the instance and arguments off the interpreter stack, call the
 * real member and leave any result in the instance's slot. Each field gets a boxed getter and
 * setter, plus a binding pair that moves the value between the object and a stack slot without
 * going through the boxed path.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class MonoScript_CaptureService_Binding
    {
        static private ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate renderRedirect;
        static private ILRuntime.Runtime.Enviorment.CLRRedirectionDelegate getTextureRedirect;
        static private ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate sceneCameraGetter;
        static private ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate sceneCameraSetter;
        static private ILRuntime.Runtime.Enviorment.CLRFieldBindingDelegate sceneCameraCopyToStack;
        static private ILRuntime.Runtime.Enviorment.CLRFieldBindingDelegate sceneCameraAssignFromStack;
        static private ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate uiCameraGetter;
        static private ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate uiCameraSetter;
        static private ILRuntime.Runtime.Enviorment.CLRFieldBindingDelegate uiCameraCopyToStack;
        static private ILRuntime.Runtime.Enviorment.CLRFieldBindingDelegate uiCameraAssignFromStack;
        static private ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate blurIterationsGetter;
        static private ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate blurIterationsSetter;
        static private ILRuntime.Runtime.Enviorment.CLRFieldBindingDelegate blurIterationsCopyToStack;
        static private ILRuntime.Runtime.Enviorment.CLRFieldBindingDelegate blurIterationsAssignFromStack;
        static private ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate blurSizeGetter;
        static private ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate blurSizeSetter;
        static private ILRuntime.Runtime.Enviorment.CLRFieldBindingDelegate blurSizeCopyToStack;
        static private ILRuntime.Runtime.Enviorment.CLRFieldBindingDelegate blurSizeAssignFromStack;
        static private ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate sceneColorScaleGetter;
        static private ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate sceneColorScaleSetter;
        static private ILRuntime.Runtime.Enviorment.CLRFieldBindingDelegate sceneColorScaleCopyToStack;
        static private ILRuntime.Runtime.Enviorment.CLRFieldBindingDelegate sceneColorScaleAssignFromStack;
        static private ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate uiColorScaleGetter;
        static private ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate uiColorScaleSetter;
        static private ILRuntime.Runtime.Enviorment.CLRFieldBindingDelegate uiColorScaleCopyToStack;
        static private ILRuntime.Runtime.Enviorment.CLRFieldBindingDelegate uiColorScaleAssignFromStack;
        static private ILRuntime.Runtime.Enviorment.CLRFieldGetterDelegate sampleSizeGetter;
        static private ILRuntime.Runtime.Enviorment.CLRFieldSetterDelegate sampleSizeSetter;
        static private ILRuntime.Runtime.Enviorment.CLRFieldBindingDelegate sampleSizeCopyToStack;
        static private ILRuntime.Runtime.Enviorment.CLRFieldBindingDelegate sampleSizeAssignFromStack;

        public static void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits every lookup below to members declared on CaptureService itself,
            // so a member inherited from a base class would not be found. Instance and Static are
            // both included, so either kind of member matches.
            BindingFlags flag = BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            Type type = typeof(global::MonoScript.CaptureService);
            // GetMethod matches the exact parameter list, so this finds only the Render overload
            // that takes a single System.Action.
            args = new Type[]{typeof(System.Action)};
            method = type.GetMethod("Render", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, Render_0);
            // The texture property is reached through its getter method get_texture with an empty
            // parameter list, so script reads of texture are routed to get_texture_1.
            args = new Type[]{};
            method = type.GetMethod("get_texture", flag, null, args, null);
            app.RegisterCLRMethodRedirection(method, get_texture_1);

            // Each field is registered three ways: a boxed getter, a boxed setter, and a
            // stack-level pair that copies between the field and an interpreter stack slot.
            field = type.GetField("sceneCamera", flag);
            app.RegisterCLRFieldGetter(field, get_sceneCamera_0);
            app.RegisterCLRFieldSetter(field, set_sceneCamera_0);
            app.RegisterCLRFieldBinding(field, CopyToStack_sceneCamera_0, AssignFromStack_sceneCamera_0);
            field = type.GetField("uiCamera", flag);
            app.RegisterCLRFieldGetter(field, get_uiCamera_1);
            app.RegisterCLRFieldSetter(field, set_uiCamera_1);
            app.RegisterCLRFieldBinding(field, CopyToStack_uiCamera_1, AssignFromStack_uiCamera_1);
            field = type.GetField("blurIterations", flag);
            app.RegisterCLRFieldGetter(field, get_blurIterations_2);
            app.RegisterCLRFieldSetter(field, set_blurIterations_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_blurIterations_2, AssignFromStack_blurIterations_2);
            field = type.GetField("blurSize", flag);
            app.RegisterCLRFieldGetter(field, get_blurSize_3);
            app.RegisterCLRFieldSetter(field, set_blurSize_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_blurSize_3, AssignFromStack_blurSize_3);
            field = type.GetField("sceneColorScale", flag);
            app.RegisterCLRFieldGetter(field, get_sceneColorScale_4);
            app.RegisterCLRFieldSetter(field, set_sceneColorScale_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_sceneColorScale_4, AssignFromStack_sceneColorScale_4);
            field = type.GetField("uiColorScale", flag);
            app.RegisterCLRFieldGetter(field, get_uiColorScale_5);
            app.RegisterCLRFieldSetter(field, set_uiColorScale_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_uiColorScale_5, AssignFromStack_uiColorScale_5);
            field = type.GetField("sampleSize", flag);
            app.RegisterCLRFieldGetter(field, get_sampleSize_6);
            app.RegisterCLRFieldSetter(field, set_sampleSize_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_sampleSize_6, AssignFromStack_sampleSize_6);


        }


        /// <summary>
        /// Handles script calls to the instance method Render(Action). Arguments lie below __esp in
        /// push order with the instance first. With the top at slot n, the action is at n-1 and the
        /// instance is at n-2.
        /// </summary>
        static StackObject* Render_0(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            // Render returns nothing, so __ret is the instance's own slot, and returning it
            // removes both the instance and the action. For example, a top of 10 becomes 8.
            StackObject* __ret = ILIntepreter.Minus(__esp, 2);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            // The action is read and freed first because it is the topmost slot. Free releases the
            // slot once its value has been copied into a local.
            System.Action @document = (System.Action)typeof(System.Action).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 2);
            // A slot that does not hold a CaptureService makes this cast throw
            // InvalidCastException.
            global::MonoScript.CaptureService instance_of_this_method = (global::MonoScript.CaptureService)typeof(global::MonoScript.CaptureService).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            // If the instance slot held null, the cast passes but this call throws
            // NullReferenceException.
            instance_of_this_method.Render(@document);

            return __ret;
        }

        /// <summary>
        /// Handles reads of the texture property. Only the instance is on the stack, so __ret is
        /// its slot at n-1 and the texture replaces it, which leaves the stack depth unchanged.
        /// </summary>
        static StackObject* get_texture_1(ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            StackObject* ptr_of_this_method;
            StackObject* __ret = ILIntepreter.Minus(__esp, 1);

            ptr_of_this_method = ILIntepreter.Minus(__esp, 1);
            global::MonoScript.CaptureService instance_of_this_method = (global::MonoScript.CaptureService)typeof(global::MonoScript.CaptureService).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            var result_of_this_method = instance_of_this_method.texture;
            // PushObject stores the result into the slot at __ret and returns the pointer just
            // above it, which becomes the new stack top.
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }


        /// <summary>
        /// The boxed accessors receive the owner by ref and cast it to CaptureService. An owner of
        /// any other type makes the cast throw InvalidCastException.
        /// </summary>
        static object get_sceneCamera_0(ref object o)
        {
            return ((global::MonoScript.CaptureService)o).sceneCamera;
        }

        /// <summary>
        /// Writes sceneCamera straight into the stack slot at __ret rather than returning it as an
        /// object, and gives back the next free slot.
        /// </summary>
        static StackObject* CopyToStack_sceneCamera_0(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::MonoScript.CaptureService)o).sceneCamera;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// v must be null or a UnityEngine.Camera, because any other object throws
        /// InvalidCastException at the cast.
        /// </summary>
        static void set_sceneCamera_0(ref object o, object v)
        {
            ((global::MonoScript.CaptureService)o).sceneCamera = (UnityEngine.Camera)v;
        }

        /// <summary>
        /// Reads the slot at ptr_of_this_method, converts it for UnityEngine.Camera and stores it
        /// in sceneCamera, then returns the same slot pointer unchanged.
        /// </summary>
        static StackObject* AssignFromStack_sceneCamera_0(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            UnityEngine.Camera @sceneCamera = (UnityEngine.Camera)typeof(UnityEngine.Camera).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::MonoScript.CaptureService)o).sceneCamera = @sceneCamera;
            return ptr_of_this_method;
        }

        /// <summary>
        /// The uiCamera accessors follow the same pattern and rules as the sceneCamera ones, and
        /// apply them to the second camera field.
        /// </summary>
        static object get_uiCamera_1(ref object o)
        {
            return ((global::MonoScript.CaptureService)o).uiCamera;
        }

        static StackObject* CopyToStack_uiCamera_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            var result_of_this_method = ((global::MonoScript.CaptureService)o).uiCamera;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static void set_uiCamera_1(ref object o, object v)
        {
            ((global::MonoScript.CaptureService)o).uiCamera = (UnityEngine.Camera)v;
        }

        static StackObject* AssignFromStack_uiCamera_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            UnityEngine.Camera @uiCamera = (UnityEngine.Camera)typeof(UnityEngine.Camera).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::MonoScript.CaptureService)o).uiCamera = @uiCamera;
            return ptr_of_this_method;
        }

        /// <summary>
        /// blurIterations is an int, so the getter returns it boxed. The setter unboxes with an
        /// exact Int32 cast, so a boxed long or short passed as v throws InvalidCastException even
        /// when its value would fit.
        /// </summary>
        static object get_blurIterations_2(ref object o)
        {
            return ((global::MonoScript.CaptureService)o).blurIterations;
        }

        static void set_blurIterations_2(ref object o, object v)
        {
            ((global::MonoScript.CaptureService)o).blurIterations = (System.Int32)v;
        }

        /// <summary>
        /// blurSize is a float. Its setter needs a boxed Single exactly, so a boxed double such as
        /// 1.5 throws InvalidCastException instead of converting.
        /// </summary>
        static object get_blurSize_3(ref object o)
        {
            return ((global::MonoScript.CaptureService)o).blurSize;
        }

        static void set_blurSize_3(ref object o, object v)
        {
            ((global::MonoScript.CaptureService)o).blurSize = (System.Single)v;
        }

        /// <summary>
        /// sceneColorScale has the same float rule, so set_sceneColorScale_4 accepts only a boxed
        /// Single.
        /// </summary>
        static object get_sceneColorScale_4(ref object o)
        {
            return ((global::MonoScript.CaptureService)o).sceneColorScale;
        }

        static void set_sceneColorScale_4(ref object o, object v)
        {
            ((global::MonoScript.CaptureService)o).sceneColorScale = (System.Single)v;
        }

        /// <summary>
        /// uiColorScale is unboxed the same way, so a boxed int such as 1 fails the Single cast.
        /// </summary>
        static object get_uiColorScale_5(ref object o)
        {
            return ((global::MonoScript.CaptureService)o).uiColorScale;
        }

        static void set_uiColorScale_5(ref object o, object v)
        {
            ((global::MonoScript.CaptureService)o).uiColorScale = (System.Single)v;
        }

        /// <summary>
        /// sampleSize is also a float, and it is stored through the same exact Single unbox as the
        /// two scale fields.
        /// </summary>
        static object get_sampleSize_6(ref object o)
        {
            return ((global::MonoScript.CaptureService)o).sampleSize;
        }

        static void set_sampleSize_6(ref object o, object v)
        {
            ((global::MonoScript.CaptureService)o).sampleSize = (System.Single)v;
        }




    }
}
