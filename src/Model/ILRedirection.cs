/*
 * Holds ILRuntime redirection handlers for logging from interpreted script code. Each handler
 * takes its single argument off the interpreter stack and frees that slot. It then appends the
 * script's current stack trace from the debug service and passes the text to Log at the matching
 * level.
 */
using ILRuntime.CLR.Method;
using ILRuntime.Runtime.Stack;

namespace Model
{	
	public static class ILRedirection
	{
	    public unsafe static StackObject* LogDebug(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, System.Collections.Generic.IList<object> __mStack, CLRMethod __method, bool isNewObj)
	    {
	        // 获取堆栈
	        ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;
	        
	        // This is the stack top after popping the one argument. Nothing is returned, so
	        // nothing is pushed, and the interpreter resumes from this pointer.
	        StackObject* ptr1 = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

	        // 实参传参方式
	        StackObject* ptr_of_this_method;
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            // ToObject reads the argument slot, looking up managed objects in __mStack.
            // CheckCLRTypes then turns the value into its CLR form before the slot is freed.
            object obj1 = ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(object), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

	        // Taken while the interpreter is still inside the calling script method, so the trace
	        // shows the script caller rather than host code.
	        string stackTrace = __domain.DebugService.GetStackTrace(__intp);
	        
            Log.Debug(obj1 + "\n" + stackTrace);

	        return ptr1;
	    }

        public unsafe static StackObject* LogInfo(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, System.Collections.Generic.IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            // 获取堆栈
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            StackObject* ptr1 = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            // 实参传参方式
            StackObject* ptr_of_this_method;
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            object obj1 = ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(object), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            string stackTrace = __domain.DebugService.GetStackTrace(__intp);

            Log.Info(obj1 + "\n" + stackTrace);

            return ptr1;
        }

        /// <summary>
        /// Logs the argument at error level with the script stack, the same way as LogDebug.
        /// </summary>
        public unsafe static StackObject* LogError(ILRuntime.Runtime.Intepreter.ILIntepreter __intp, StackObject* __esp, System.Collections.Generic.IList<object> __mStack, CLRMethod __method, bool isNewObj)
        {
            // 获取堆栈
            ILRuntime.Runtime.Enviorment.AppDomain __domain = __intp.AppDomain;

            StackObject* ptr1 = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);

            // 实参传参方式
            StackObject* ptr_of_this_method;
            ptr_of_this_method = ILRuntime.Runtime.Intepreter.ILIntepreter.Minus(__esp, 1);
            object obj1 = ILRuntime.CLR.Utils.Extensions.CheckCLRTypes(typeof(object), ILRuntime.Runtime.Stack.StackObject.ToObject(ptr_of_this_method, __domain, __mStack));
            __intp.Free(ptr_of_this_method);

            string stackTrace = __domain.DebugService.GetStackTrace(__intp);

            Log.Error(obj1 + "\n" + stackTrace);

            return ptr1;
        }
    }
}
