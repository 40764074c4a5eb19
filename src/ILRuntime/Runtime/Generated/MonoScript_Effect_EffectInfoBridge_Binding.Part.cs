/*
 * Gives interpreted code read and write access to nine public fields of EffectInfoBridge. The
 * fields are idHex (uint), EffectType and BuffShow (int), FollowPath (bool), and Scale,
 * TrailWidth, USpeed, VSpeed and Depth (float). Each field has a pair of methods. CopyToStack
 * casts o to EffectInfoBridge and pushes the field value at __ret, returning the next free slot.
 * AssignFromStack converts the slot at ptr_of_this_method to the field's type, stores it and
 * returns the pointer unchanged.
 */
using System;
using System.Collections.Generic;
using ILRuntime.CLR.Method;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class MonoScript_Effect_EffectInfoBridge_Binding
    {
        /// <summary>
        /// The uint is pushed as is; PushObject picks the slot encoding from the value's CLR type.
        /// </summary>
        static StackObject* CopyToStack_idHex_1(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            System.UInt32 result_of_this_method = ((MonoScript.Effect.EffectInfoBridge)o).idHex;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* AssignFromStack_idHex_1(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes targets UInt32 here, so an interpreted int such as -1 does not go
            // through a plain int cast; the conversion follows the field's type.
            System.UInt32 @idHex = (System.UInt32)typeof(System.UInt32).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((MonoScript.Effect.EffectInfoBridge)o).idHex = @idHex;
            return ptr_of_this_method;
        }

        /// <summary>
        /// EffectType is read as a plain int, with no enum conversion in this bridge.
        /// </summary>
        static StackObject* CopyToStack_EffectType_4(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            System.Int32 result_of_this_method = ((MonoScript.Effect.EffectInfoBridge)o).EffectType;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* AssignFromStack_EffectType_4(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The stored value is whatever int the script pushed; no range check is made before
            // the assignment.
            System.Int32 @EffectType = (System.Int32)typeof(System.Int32).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((MonoScript.Effect.EffectInfoBridge)o).EffectType = @EffectType;
            return ptr_of_this_method;
        }

        /// <summary>
        /// Getter for Scale, pushed as a float slot.
        /// </summary>
        static StackObject* CopyToStack_Scale_5(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            System.Single result_of_this_method = ((MonoScript.Effect.EffectInfoBridge)o).Scale;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* AssignFromStack_Scale_5(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The setter writes into the instance o refers to, so Mono code sharing that object
            // sees the new Scale at once.
            System.Single @Scale = (System.Single)typeof(System.Single).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((MonoScript.Effect.EffectInfoBridge)o).Scale = @Scale;
            return ptr_of_this_method;
        }

        /// <summary>
        /// TrailWidth, USpeed and VSpeed below all use the same float getter and setter shape as
        /// Scale.
        /// </summary>
        static StackObject* CopyToStack_TrailWidth_6(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            System.Single result_of_this_method = ((MonoScript.Effect.EffectInfoBridge)o).TrailWidth;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* AssignFromStack_TrailWidth_6(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Converted through Single before the store, so the field keeps its float type
            // whatever numeric form the slot held.
            System.Single @TrailWidth = (System.Single)typeof(System.Single).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((MonoScript.Effect.EffectInfoBridge)o).TrailWidth = @TrailWidth;
            return ptr_of_this_method;
        }

        static StackObject* CopyToStack_USpeed_7(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            System.Single result_of_this_method = ((MonoScript.Effect.EffectInfoBridge)o).USpeed;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* AssignFromStack_USpeed_7(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // USpeed and VSpeed are stored independently; setting one leaves the other untouched.
            System.Single @USpeed = (System.Single)typeof(System.Single).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((MonoScript.Effect.EffectInfoBridge)o).USpeed = @USpeed;
            return ptr_of_this_method;
        }

        static StackObject* CopyToStack_VSpeed_8(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            System.Single result_of_this_method = ((MonoScript.Effect.EffectInfoBridge)o).VSpeed;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* AssignFromStack_VSpeed_8(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // As with every setter in this set, conversion happens before assignment, so a failed
            // conversion leaves VSpeed as it was.
            System.Single @VSpeed = (System.Single)typeof(System.Single).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((MonoScript.Effect.EffectInfoBridge)o).VSpeed = @VSpeed;
            return ptr_of_this_method;
        }

        static StackObject* CopyToStack_BuffShow_9(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // BuffShow is an int field and is pushed unchanged.
            System.Int32 result_of_this_method = ((MonoScript.Effect.EffectInfoBridge)o).BuffShow;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* AssignFromStack_BuffShow_9(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Any int the script pushes is stored; this bridge enforces no set of allowed values.
            System.Int32 @BuffShow = (System.Int32)typeof(System.Int32).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((MonoScript.Effect.EffectInfoBridge)o).BuffShow = @BuffShow;
            return ptr_of_this_method;
        }

        static StackObject* CopyToStack_Depth_10(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // Depth is a float and is pushed the same way as Scale.
            System.Single result_of_this_method = ((MonoScript.Effect.EffectInfoBridge)o).Depth;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* AssignFromStack_Depth_10(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Converted to Single before the store into Depth.
            System.Single @Depth = (System.Single)typeof(System.Single).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((MonoScript.Effect.EffectInfoBridge)o).Depth = @Depth;
            return ptr_of_this_method;
        }

        static StackObject* CopyToStack_FollowPath_14(ref object o, ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            // The bool is pushed through PushObject like the numeric fields.
            System.Boolean result_of_this_method = ((MonoScript.Effect.EffectInfoBridge)o).FollowPath;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }

        static StackObject* AssignFromStack_FollowPath_14(ref object o, ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The final setter converts the slot to Boolean before storing it in FollowPath.
            System.Boolean @FollowPath = (System.Boolean)typeof(System.Boolean).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            ((MonoScript.Effect.EffectInfoBridge)o).FollowPath = @FollowPath;
            return ptr_of_this_method;
        }
    }
}
