/*
 * Lets interpreted code read and write five public fields of CaptureService without reflection.
 * The fields are one int, blurIterations, and four floats: blurSize, sceneColorScale, uiColorScale
 * and sampleSize. Each field has a pair of methods. The CopyToStack method casts the boxed
 * instance and pushes the field value at __ret. The AssignFromStack method converts the stack
 * value at ptr_of_this_method and stores it into the field.
 */
using System;
using System.Collections.Generic;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class MonoScript_CaptureService_Binding
    {
        /// <summary>
        /// o holds the CaptureService instance; PushObject writes the int into the __ret slot and
        /// returns the slot after it.
        /// </summary>
        static StackObject* CopyToStack_blurIterations_2(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            System.Int32 result_of_this_method = ((global::MonoScript.CaptureService)o).blurIterations;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        /// <summary>
        /// Setters leave the stack pointer where they found it, and the caller decides how far to
        /// pop.
        /// </summary>
        static StackObject* AssignFromStack_blurIterations_2(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject boxes the interpreter's raw slot and CheckCLRTypes turns it into a CLR
            // Int32, so an int pushed by interpreted code arrives as a plain int.
            System.Int32 @blurIterations = (System.Int32)typeof(System.Int32).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::MonoScript.CaptureService)o).blurIterations = @blurIterations;
            return ptr_of_this_method;
        }

        static StackObject* CopyToStack_blurSize_3(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // The same getter shape as blurIterations, but the value is pushed as a float slot.
            System.Single result_of_this_method = ((global::MonoScript.CaptureService)o).blurSize;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* AssignFromStack_blurSize_3(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Float conversion goes through the same ToObject and CheckCLRTypes path, with Single
            // as the target type.
            System.Single @blurSize = (System.Single)typeof(System.Single).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::MonoScript.CaptureService)o).blurSize = @blurSize;
            return ptr_of_this_method;
        }

        static StackObject* CopyToStack_sceneColorScale_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            System.Single result_of_this_method = ((global::MonoScript.CaptureService)o).sceneColorScale;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* AssignFromStack_sceneColorScale_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The write goes straight to the instance's field, so the change is visible at once to
            // Mono code holding the same object.
            System.Single @sceneColorScale = (System.Single)typeof(System.Single).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::MonoScript.CaptureService)o).sceneColorScale = @sceneColorScale;
            return ptr_of_this_method;
        }

        static StackObject* CopyToStack_uiColorScale_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            System.Single result_of_this_method = ((global::MonoScript.CaptureService)o).uiColorScale;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* AssignFromStack_uiColorScale_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.Single @uiColorScale = (System.Single)typeof(System.Single).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::MonoScript.CaptureService)o).uiColorScale = @uiColorScale;
            return ptr_of_this_method;
        }

        static StackObject* CopyToStack_sampleSize_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // Last getter of the set, reading sampleSize from the same cast instance.
            System.Single result_of_this_method = ((global::MonoScript.CaptureService)o).sampleSize;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* AssignFromStack_sampleSize_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Like every setter here, it converts first and then assigns, so a failed conversion
            // leaves the field unchanged.
            System.Single @sampleSize = (System.Single)typeof(System.Single).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((global::MonoScript.CaptureService)o).sampleSize = @sampleSize;
            return ptr_of_this_method;
        }
    }
}
