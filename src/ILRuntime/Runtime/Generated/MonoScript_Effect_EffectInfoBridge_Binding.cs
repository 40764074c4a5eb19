/*
 * Exposes the public fields and the parameterless constructor of
 * MonoScript.Effect.EffectInfoBridge to scripts run by the ILRuntime interpreter, so reads, writes
 * and `new` calls from script code run through fixed delegates. Register looks up each field by
 * name and gives the AppDomain delegates for it: a getter and setter that take the instance as a
 * plain object and move boxed values, and, for many fields, a CopyToStack/AssignFromStack pair
 * that moves values straight between the field and interpreter stack slots. The constructor is
 * redirected to Ctor_0, which builds a fresh instance and pushes it as the call's result. None of
 * these delegates keeps state of its own; each one casts its `o` argument to EffectInfoBridge and
 * works on that instance alone. Nothing here takes effect until Register has passed the delegates
 * to an AppDomain.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using ILRuntime.CLR.Utils;
using ILRuntime.Runtime.Intepreter;
using ILRuntime.Runtime.Stack;

namespace ILRuntime.Runtime.Generated
{
    unsafe partial class MonoScript_Effect_EffectInfoBridge_Binding
    {
        /// <summary>
        /// Redirect target for `new EffectInfoBridge()` in script code. The constructor takes no
        /// arguments, so nothing is popped. The new object is written into the slot the call's
        /// result belongs in. `__domain`, `__method` and `isNewObj` are not read here.
        /// </summary>
        static StackObject* Ctor_0(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, IList<object> __mStack, ILRuntime.CLR.Method.CLRMethod __method, bool isNewObj)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // Minus with 0 leaves `__ret` equal to `__esp`, because there are no argument slots to
            // step back over. With two arguments it would step back two slots, and the result
            // would overwrite the first argument.
            StackObject* __ret = ILIntepreter.Minus(__esp, 0);

            MonoScript.Effect.EffectInfoBridge instance_of_this_method = new MonoScript.Effect.EffectInfoBridge();

            // PushObject stores the new reference through `__mStack` into the slot at `__ret`. The
            // pointer it returns is the stack top the interpreter carries on from.
            return ILIntepreter.PushObject(__ret, __mStack, instance_of_this_method);
        }

        /// <summary>
        /// Boxed getter for orgObj. `o` is the EffectInfoBridge instance passed as object. An
        /// InvalidCastException follows if it is any other type.
        /// </summary>
        static object get_orgObj_0(ref object o)
        {
            return ((MonoScript.Effect.EffectInfoBridge)o).orgObj;
        }
        /// <summary>
        /// Pushes orgObj onto the interpreter stack at `__ret`. Because the field is typed object,
        /// it may hold a CrossBindingAdaptorType that wraps a script-defined object.
        /// </summary>
        static StackObject* CopyToStack_orgObj_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            object result_of_this_method = ((MonoScript.Effect.EffectInfoBridge)o).orgObj;
            var tmp_result_of_this_method = result_of_this_method;
            // When the stored value is an adaptor, the script gets back its own interpreted
            // instance (ILInstance) rather than the CLR wrapper around it. Other values, including
            // null, are pushed as they are.
            if (tmp_result_of_this_method is ILRuntime.Runtime.Enviorment.CrossBindingAdaptorType)
            {
                // `isBox: true` is passed because the field's static type is object. A value type
                // stored in it is then pushed as a boxed object, not as a raw primitive slot.
                return ILIntepreter.PushObject(__ret, __mStack, ((ILRuntime.Runtime.Enviorment.CrossBindingAdaptorType)tmp_result_of_this_method).ILInstance, isBox: true);
            }
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method, isBox: true);
        }
        /// <summary>
        /// Any value, including null, passes the cast to System.Object, so this setter never fails
        /// on the value itself.
        /// </summary>
        static void set_orgObj_0(ref object o, object v)
        {
            ((MonoScript.Effect.EffectInfoBridge)o).orgObj = (System.Object)v;
        }
        /// <summary>
        /// Reads the value in the stack slot at `ptr_of_this_method`, converts it and stores it in
        /// orgObj. The pointer is returned unchanged, so the interpreter's own stack handling
        /// decides what is popped.
        /// </summary>
        static StackObject* AssignFromStack_orgObj_0(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // ToObject turns the raw slot into a CLR object using the domain and the managed
            // stack. CheckCLRTypes then adjusts it to the field's declared type before the cast.
            System.Object @orgObj = (System.Object)typeof(System.Object).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((MonoScript.Effect.EffectInfoBridge)o).orgObj = @orgObj;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Returns idHex boxed as a UInt32.
        /// </summary>
        static object get_idHex_1(ref object o)
        {
            return ((MonoScript.Effect.EffectInfoBridge)o).idHex;
        }
        /// <summary>
        /// The unboxing cast demands a boxed uint exactly. A boxed int such as `(object)5` throws
        /// InvalidCastException, even though 5 fits in a uint.
        /// </summary>
        static void set_idHex_1(ref object o, object v)
        {
            ((MonoScript.Effect.EffectInfoBridge)o).idHex = (System.UInt32)v;
        }
        /// <summary>
        /// Returns PlayPos boxed as its enum type.
        /// </summary>
        static object get_PlayPos_2(ref object o)
        {
            return ((MonoScript.Effect.EffectInfoBridge)o).PlayPos;
        }
        /// <summary>
        /// Pushes the PlayPos enum value at `__ret`. Unlike orgObj, it is pushed without `isBox`,
        /// because the static type is the enum itself.
        /// </summary>
        static StackObject* CopyToStack_PlayPos_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            MonoScript.Effect.PlayerPosType result_of_this_method = ((MonoScript.Effect.EffectInfoBridge)o).PlayPos;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// The unboxing cast succeeds for a boxed PlayerPosType. Under the CLR's unboxing rules it
        /// also succeeds for a boxed value of the enum's underlying type.
        /// </summary>
        static void set_PlayPos_2(ref object o, object v)
        {
            ((MonoScript.Effect.EffectInfoBridge)o).PlayPos = (MonoScript.Effect.PlayerPosType)v;
        }
        /// <summary>
        /// Converts the slot at `ptr_of_this_method` to PlayerPosType and stores it in PlayPos. The
        /// pointer is handed back unchanged.
        /// </summary>
        static StackObject* AssignFromStack_PlayPos_2(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // CheckCLRTypes with the enum's type turns the interpreter's stored form of the value
            // into a PlayerPosType before the unboxing cast.
            MonoScript.Effect.PlayerPosType @PlayPos = (MonoScript.Effect.PlayerPosType)typeof(MonoScript.Effect.PlayerPosType).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((MonoScript.Effect.EffectInfoBridge)o).PlayPos = @PlayPos;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Returns PlayType boxed as its enum type.
        /// </summary>
        static object get_PlayType_3(ref object o)
        {
            return ((MonoScript.Effect.EffectInfoBridge)o).PlayType;
        }
        /// <summary>
        /// Pushes the PlayType enum value at `__ret` without boxing flags, the same way PlayPos is
        /// pushed.
        /// </summary>
        static StackObject* CopyToStack_PlayType_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            MonoScript.Effect.PlayType result_of_this_method = ((MonoScript.Effect.EffectInfoBridge)o).PlayType;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// Same unboxing rule as PlayPos: the boxed value must be a PlayType or the enum's
        /// underlying type.
        /// </summary>
        static void set_PlayType_3(ref object o, object v)
        {
            ((MonoScript.Effect.EffectInfoBridge)o).PlayType = (MonoScript.Effect.PlayType)v;
        }
        /// <summary>
        /// Converts the slot to PlayType and writes it into the PlayType field. Note that the enum
        /// type and the field share the name PlayType.
        /// </summary>
        static StackObject* AssignFromStack_PlayType_3(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            // The interpreter's stack form of the enum is converted with CheckCLRTypes before the
            // cast.
            MonoScript.Effect.PlayType @PlayType = (MonoScript.Effect.PlayType)typeof(MonoScript.Effect.PlayType).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((MonoScript.Effect.EffectInfoBridge)o).PlayType = @PlayType;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Returns EffectType boxed as an Int32.
        /// </summary>
        static object get_EffectType_4(ref object o)
        {
            return ((MonoScript.Effect.EffectInfoBridge)o).EffectType;
        }
        /// <summary>
        /// The cast needs a boxed int exactly. A boxed long or short throws InvalidCastException,
        /// not a silent narrowing or widening.
        /// </summary>
        static void set_EffectType_4(ref object o, object v)
        {
            ((MonoScript.Effect.EffectInfoBridge)o).EffectType = (System.Int32)v;
        }
        /// <summary>
        /// Returns Scale boxed as a Single.
        /// </summary>
        static object get_Scale_5(ref object o)
        {
            return ((MonoScript.Effect.EffectInfoBridge)o).Scale;
        }
        /// <summary>
        /// Unboxing to Single fails for a boxed double. `(object)1.0` throws, while `(object)1.0f`
        /// works.
        /// </summary>
        static void set_Scale_5(ref object o, object v)
        {
            ((MonoScript.Effect.EffectInfoBridge)o).Scale = (System.Single)v;
        }
        /// <summary>
        /// Returns TrailWidth boxed as a Single.
        /// </summary>
        static object get_TrailWidth_6(ref object o)
        {
            return ((MonoScript.Effect.EffectInfoBridge)o).TrailWidth;
        }
        /// <summary>
        /// Needs a boxed float. Any other numeric box throws InvalidCastException.
        /// </summary>
        static void set_TrailWidth_6(ref object o, object v)
        {
            ((MonoScript.Effect.EffectInfoBridge)o).TrailWidth = (System.Single)v;
        }
        /// <summary>
        /// Returns USpeed boxed as a Single.
        /// </summary>
        static object get_USpeed_7(ref object o)
        {
            return ((MonoScript.Effect.EffectInfoBridge)o).USpeed;
        }
        /// <summary>
        /// Needs a boxed float, the same as Scale and TrailWidth.
        /// </summary>
        static void set_USpeed_7(ref object o, object v)
        {
            ((MonoScript.Effect.EffectInfoBridge)o).USpeed = (System.Single)v;
        }
        /// <summary>
        /// Returns VSpeed boxed as a Single.
        /// </summary>
        static object get_VSpeed_8(ref object o)
        {
            return ((MonoScript.Effect.EffectInfoBridge)o).VSpeed;
        }
        /// <summary>
        /// Needs a boxed float, the same as USpeed.
        /// </summary>
        static void set_VSpeed_8(ref object o, object v)
        {
            ((MonoScript.Effect.EffectInfoBridge)o).VSpeed = (System.Single)v;
        }
        /// <summary>
        /// Returns BuffShow boxed as an Int32.
        /// </summary>
        static object get_BuffShow_9(ref object o)
        {
            return ((MonoScript.Effect.EffectInfoBridge)o).BuffShow;
        }
        /// <summary>
        /// The cast needs a boxed int exactly, the same as EffectType.
        /// </summary>
        static void set_BuffShow_9(ref object o, object v)
        {
            ((MonoScript.Effect.EffectInfoBridge)o).BuffShow = (System.Int32)v;
        }
        /// <summary>
        /// Returns Depth boxed as a Single.
        /// </summary>
        static object get_Depth_10(ref object o)
        {
            return ((MonoScript.Effect.EffectInfoBridge)o).Depth;
        }
        /// <summary>
        /// Needs a boxed float. A boxed int such as `(object)2` throws.
        /// </summary>
        static void set_Depth_10(ref object o, object v)
        {
            ((MonoScript.Effect.EffectInfoBridge)o).Depth = (System.Single)v;
        }
        /// <summary>
        /// Returns XOffset as an object.
        /// </summary>
        static object get_XOffset_11(ref object o)
        {
            return ((MonoScript.Effect.EffectInfoBridge)o).XOffset;
        }
        /// <summary>
        /// Pushes the XOffset RandParam value at `__ret` with PushObject's default flags.
        /// </summary>
        static StackObject* CopyToStack_XOffset_11(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            MonoScript.Effect.RandParam result_of_this_method = ((MonoScript.Effect.EffectInfoBridge)o).XOffset;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// The cast succeeds only when `v` holds a RandParam.
        /// </summary>
        static void set_XOffset_11(ref object o, object v)
        {
            ((MonoScript.Effect.EffectInfoBridge)o).XOffset = (MonoScript.Effect.RandParam)v;
        }
        /// <summary>
        /// Converts the slot to RandParam through CheckCLRTypes and assigns it to XOffset. The
        /// pointer is returned unchanged.
        /// </summary>
        static StackObject* AssignFromStack_XOffset_11(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            MonoScript.Effect.RandParam @XOffset = (MonoScript.Effect.RandParam)typeof(MonoScript.Effect.RandParam).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((MonoScript.Effect.EffectInfoBridge)o).XOffset = @XOffset;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Returns YOffset as an object.
        /// </summary>
        static object get_YOffset_12(ref object o)
        {
            return ((MonoScript.Effect.EffectInfoBridge)o).YOffset;
        }
        /// <summary>
        /// Pushes the YOffset RandParam value at `__ret`, the same way XOffset is pushed.
        /// </summary>
        static StackObject* CopyToStack_YOffset_12(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            MonoScript.Effect.RandParam result_of_this_method = ((MonoScript.Effect.EffectInfoBridge)o).YOffset;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// The cast succeeds only when `v` holds a RandParam.
        /// </summary>
        static void set_YOffset_12(ref object o, object v)
        {
            ((MonoScript.Effect.EffectInfoBridge)o).YOffset = (MonoScript.Effect.RandParam)v;
        }
        /// <summary>
        /// Same conversion path as XOffset, writing into YOffset instead.
        /// </summary>
        static StackObject* AssignFromStack_YOffset_12(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            MonoScript.Effect.RandParam @YOffset = (MonoScript.Effect.RandParam)typeof(MonoScript.Effect.RandParam).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((MonoScript.Effect.EffectInfoBridge)o).YOffset = @YOffset;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Returns ZOffset as an object.
        /// </summary>
        static object get_ZOffset_13(ref object o)
        {
            return ((MonoScript.Effect.EffectInfoBridge)o).ZOffset;
        }
        /// <summary>
        /// Pushes the ZOffset RandParam value at `__ret`.
        /// </summary>
        static StackObject* CopyToStack_ZOffset_13(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            MonoScript.Effect.RandParam result_of_this_method = ((MonoScript.Effect.EffectInfoBridge)o).ZOffset;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// The cast succeeds only when `v` holds a RandParam.
        /// </summary>
        static void set_ZOffset_13(ref object o, object v)
        {
            ((MonoScript.Effect.EffectInfoBridge)o).ZOffset = (MonoScript.Effect.RandParam)v;
        }
        /// <summary>
        /// Same conversion path as XOffset and YOffset, writing into ZOffset.
        /// </summary>
        static StackObject* AssignFromStack_ZOffset_13(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            MonoScript.Effect.RandParam @ZOffset = (MonoScript.Effect.RandParam)typeof(MonoScript.Effect.RandParam).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((MonoScript.Effect.EffectInfoBridge)o).ZOffset = @ZOffset;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Returns FollowPath boxed as a Boolean.
        /// </summary>
        static object get_FollowPath_14(ref object o)
        {
            return ((MonoScript.Effect.EffectInfoBridge)o).FollowPath;
        }
        /// <summary>
        /// The cast needs a boxed bool. A boxed 0 or 1 integer throws, not converting to false or
        /// true.
        /// </summary>
        static void set_FollowPath_14(ref object o, object v)
        {
            ((MonoScript.Effect.EffectInfoBridge)o).FollowPath = (System.Boolean)v;
        }
        /// <summary>
        /// Returns the Animation array reference as an object. It is null if the field was never
        /// set.
        /// </summary>
        static object get_Animation_15(ref object o)
        {
            return ((MonoScript.Effect.EffectInfoBridge)o).Animation;
        }
        /// <summary>
        /// Pushes the Animation string array at `__ret`.
        /// </summary>
        static StackObject* CopyToStack_Animation_15(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            System.String[] result_of_this_method = ((MonoScript.Effect.EffectInfoBridge)o).Animation;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// Assigns Animation. A null `v` passes the cast and clears the field, while a non-string
        /// array throws.
        /// </summary>
        static void set_Animation_15(ref object o, object v)
        {
            ((MonoScript.Effect.EffectInfoBridge)o).Animation = (System.String[])v;
        }
        /// <summary>
        /// Converts the slot to a string array through CheckCLRTypes and stores it in Animation.
        /// </summary>
        static StackObject* AssignFromStack_Animation_15(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String[] @Animation = (System.String[])typeof(System.String[]).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((MonoScript.Effect.EffectInfoBridge)o).Animation = @Animation;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Returns the Audio string. It may be null.
        /// </summary>
        static object get_Audio_16(ref object o)
        {
            return ((MonoScript.Effect.EffectInfoBridge)o).Audio;
        }
        /// <summary>
        /// Pushes the Audio string at `__ret`.
        /// </summary>
        static StackObject* CopyToStack_Audio_16(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            System.String result_of_this_method = ((MonoScript.Effect.EffectInfoBridge)o).Audio;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// A null `v` passes the string cast and stores null in Audio.
        /// </summary>
        static void set_Audio_16(ref object o, object v)
        {
            ((MonoScript.Effect.EffectInfoBridge)o).Audio = (System.String)v;
        }
        /// <summary>
        /// Converts the slot to a string and assigns it to Audio. The pointer is returned
        /// unchanged.
        /// </summary>
        static StackObject* AssignFromStack_Audio_16(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @Audio = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((MonoScript.Effect.EffectInfoBridge)o).Audio = @Audio;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Returns the EffectName string. It may be null.
        /// </summary>
        static object get_EffectName_17(ref object o)
        {
            return ((MonoScript.Effect.EffectInfoBridge)o).EffectName;
        }
        /// <summary>
        /// Pushes the EffectName string at `__ret`.
        /// </summary>
        static StackObject* CopyToStack_EffectName_17(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            System.String result_of_this_method = ((MonoScript.Effect.EffectInfoBridge)o).EffectName;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// A null `v` is accepted and stored, the same as for Audio.
        /// </summary>
        static void set_EffectName_17(ref object o, object v)
        {
            ((MonoScript.Effect.EffectInfoBridge)o).EffectName = (System.String)v;
        }
        /// <summary>
        /// Converts the slot to a string and writes it into EffectName.
        /// </summary>
        static StackObject* AssignFromStack_EffectName_17(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @EffectName = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((MonoScript.Effect.EffectInfoBridge)o).EffectName = @EffectName;
            return ptr_of_this_method;
        }
        /// <summary>
        /// Returns the EffectRes string. It may be null.
        /// </summary>
        static object get_EffectRes_18(ref object o)
        {
            return ((MonoScript.Effect.EffectInfoBridge)o).EffectRes;
        }
        /// <summary>
        /// Pushes the EffectRes string at `__ret`.
        /// </summary>
        static StackObject* CopyToStack_EffectRes_18(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __ret, IList<object> __mStack)
        {
            System.String result_of_this_method = ((MonoScript.Effect.EffectInfoBridge)o).EffectRes;
            return ILIntepreter.PushObject(__ret, __mStack, result_of_this_method);
        }
        /// <summary>
        /// A null `v` is accepted, the same as for the other string fields.
        /// </summary>
        static void set_EffectRes_18(ref object o, object v)
        {
            ((MonoScript.Effect.EffectInfoBridge)o).EffectRes = (System.String)v;
        }
        /// <summary>
        /// Converts the slot to a string and assigns it to EffectRes. This is the last stack-level
        /// binding in the class.
        /// </summary>
        static StackObject* AssignFromStack_EffectRes_18(ref object o, ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* ptr_of_this_method, IList<object> __mStack)
        {
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
            System.String @EffectRes = (System.String)typeof(System.String).CheckCLRTypes(StackObject.ToObject(ptr_of_this_method, __domain, __mStack));

            ((MonoScript.Effect.EffectInfoBridge)o).EffectRes = @EffectRes;
            return ptr_of_this_method;
        }


        /// <summary>
        /// Hands the interpreter delegates for every listed field and for the parameterless
        /// constructor. After this call, script code using EffectInfoBridge runs through the
        /// methods above.
        /// </summary>
        public static unsafe void Register(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // DeclaredOnly limits lookups to members declared on EffectInfoBridge itself. A field
            // inherited from a base class would not be found by these names.
            BindingFlags flag = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;
            MethodBase method;
            FieldInfo field;
            Type[] args;
            // The single `type` and the reused `field` variable are rebound for each field, so
            // each block of three calls below registers one field.
            Type type = typeof(MonoScript.Effect.EffectInfoBridge);
            // Field names are matched exactly and case-sensitively. A name that does not match
            // makes GetField return null, and that null is then passed to the register calls.
            field = type.GetField("orgObj", flag);
            // The getter and setter registered here work on boxed values, with the instance passed
            // as object.
            app.RegisterCLRFieldGetter(field, get_orgObj_0);
            app.RegisterCLRFieldSetter(field, set_orgObj_0);
            // Pairs the stack-level delegates with the field, so a value can be copied onto the
            // interpreter stack or assigned from a stack slot without going through the boxed
            // getter and setter.
            app.RegisterCLRFieldBinding(field, CopyToStack_orgObj_0, AssignFromStack_orgObj_0);
            field = type.GetField("idHex", flag);
            app.RegisterCLRFieldGetter(field, get_idHex_1);
            app.RegisterCLRFieldSetter(field, set_idHex_1);
            // Each following block repeats this three-call pattern. The numeric suffix on each
            // delegate name pairs it with its field.
            app.RegisterCLRFieldBinding(field, CopyToStack_idHex_1, AssignFromStack_idHex_1);
            field = type.GetField("PlayPos", flag);
            app.RegisterCLRFieldGetter(field, get_PlayPos_2);
            app.RegisterCLRFieldSetter(field, set_PlayPos_2);
            app.RegisterCLRFieldBinding(field, CopyToStack_PlayPos_2, AssignFromStack_PlayPos_2);
            field = type.GetField("PlayType", flag);
            app.RegisterCLRFieldGetter(field, get_PlayType_3);
            app.RegisterCLRFieldSetter(field, set_PlayType_3);
            app.RegisterCLRFieldBinding(field, CopyToStack_PlayType_3, AssignFromStack_PlayType_3);
            field = type.GetField("EffectType", flag);
            app.RegisterCLRFieldGetter(field, get_EffectType_4);
            app.RegisterCLRFieldSetter(field, set_EffectType_4);
            app.RegisterCLRFieldBinding(field, CopyToStack_EffectType_4, AssignFromStack_EffectType_4);
            field = type.GetField("Scale", flag);
            app.RegisterCLRFieldGetter(field, get_Scale_5);
            app.RegisterCLRFieldSetter(field, set_Scale_5);
            app.RegisterCLRFieldBinding(field, CopyToStack_Scale_5, AssignFromStack_Scale_5);
            field = type.GetField("TrailWidth", flag);
            app.RegisterCLRFieldGetter(field, get_TrailWidth_6);
            app.RegisterCLRFieldSetter(field, set_TrailWidth_6);
            app.RegisterCLRFieldBinding(field, CopyToStack_TrailWidth_6, AssignFromStack_TrailWidth_6);
            field = type.GetField("USpeed", flag);
            app.RegisterCLRFieldGetter(field, get_USpeed_7);
            app.RegisterCLRFieldSetter(field, set_USpeed_7);
            app.RegisterCLRFieldBinding(field, CopyToStack_USpeed_7, AssignFromStack_USpeed_7);
            field = type.GetField("VSpeed", flag);
            app.RegisterCLRFieldGetter(field, get_VSpeed_8);
            app.RegisterCLRFieldSetter(field, set_VSpeed_8);
            app.RegisterCLRFieldBinding(field, CopyToStack_VSpeed_8, AssignFromStack_VSpeed_8);
            field = type.GetField("BuffShow", flag);
            app.RegisterCLRFieldGetter(field, get_BuffShow_9);
            app.RegisterCLRFieldSetter(field, set_BuffShow_9);
            app.RegisterCLRFieldBinding(field, CopyToStack_BuffShow_9, AssignFromStack_BuffShow_9);
            field = type.GetField("Depth", flag);
            app.RegisterCLRFieldGetter(field, get_Depth_10);
            app.RegisterCLRFieldSetter(field, set_Depth_10);
            app.RegisterCLRFieldBinding(field, CopyToStack_Depth_10, AssignFromStack_Depth_10);
            field = type.GetField("XOffset", flag);
            app.RegisterCLRFieldGetter(field, get_XOffset_11);
            app.RegisterCLRFieldSetter(field, set_XOffset_11);
            app.RegisterCLRFieldBinding(field, CopyToStack_XOffset_11, AssignFromStack_XOffset_11);
            field = type.GetField("YOffset", flag);
            app.RegisterCLRFieldGetter(field, get_YOffset_12);
            app.RegisterCLRFieldSetter(field, set_YOffset_12);
            app.RegisterCLRFieldBinding(field, CopyToStack_YOffset_12, AssignFromStack_YOffset_12);
            field = type.GetField("ZOffset", flag);
            app.RegisterCLRFieldGetter(field, get_ZOffset_13);
            app.RegisterCLRFieldSetter(field, set_ZOffset_13);
            app.RegisterCLRFieldBinding(field, CopyToStack_ZOffset_13, AssignFromStack_ZOffset_13);
            field = type.GetField("FollowPath", flag);
            app.RegisterCLRFieldGetter(field, get_FollowPath_14);
            app.RegisterCLRFieldSetter(field, set_FollowPath_14);
            app.RegisterCLRFieldBinding(field, CopyToStack_FollowPath_14, AssignFromStack_FollowPath_14);
            field = type.GetField("Animation", flag);
            app.RegisterCLRFieldGetter(field, get_Animation_15);
            app.RegisterCLRFieldSetter(field, set_Animation_15);
            app.RegisterCLRFieldBinding(field, CopyToStack_Animation_15, AssignFromStack_Animation_15);
            field = type.GetField("Audio", flag);
            app.RegisterCLRFieldGetter(field, get_Audio_16);
            app.RegisterCLRFieldSetter(field, set_Audio_16);
            app.RegisterCLRFieldBinding(field, CopyToStack_Audio_16, AssignFromStack_Audio_16);
            field = type.GetField("EffectName", flag);
            app.RegisterCLRFieldGetter(field, get_EffectName_17);
            app.RegisterCLRFieldSetter(field, set_EffectName_17);
            app.RegisterCLRFieldBinding(field, CopyToStack_EffectName_17, AssignFromStack_EffectName_17);
            field = type.GetField("EffectRes", flag);
            app.RegisterCLRFieldGetter(field, get_EffectRes_18);
            app.RegisterCLRFieldSetter(field, set_EffectRes_18);
            app.RegisterCLRFieldBinding(field, CopyToStack_EffectRes_18, AssignFromStack_EffectRes_18);


            // An empty Type array makes GetConstructor choose the constructor with no parameters.
            args = new Type[] { };
            method = type.GetConstructor(flag, null, args, null);
            // From here on, a script's `new EffectInfoBridge()` runs Ctor_0 rather than a
            // reflective constructor call.
            app.RegisterCLRMethodRedirection(method, Ctor_0);

        }
    }
}
