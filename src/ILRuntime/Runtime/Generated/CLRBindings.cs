/*
 * Connects a fixed set of host types to an ILRuntime app domain: the program's own script classes
 * plus types from System, System.IO and UnityEngine. It does this by passing the domain to each
 * generated binding's Register. In ILRuntime, these bindings let interpreted code call those host
 * types through generated stubs instead of through reflection.
 */
using System;
namespace ILRuntime.Runtime.Generated
{
    class CLRBindings
    {


        /// <summary>
        /// Passes the same domain to each Register call in turn, so every binding listed here is
        /// attached to one domain.
        /// </summary>
        public static void Initialize(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            MonoScript_Framework_Preload_PackageLoader_Binding.Register(app);
            MonoScript_Framework_Preload_FairyLoader_Binding.Register(app);
            MonoScript_Framework_Preload_UILoader_Binding.Register(app);
            Model_ActionHelper_Binding.Register(app);
            MonoScript_Framework_Preload_UILoaderMgr_Binding.Register(app);
            MonoScript_Framework_UIPackage_UIAsset_Binding.Register(app);
            System_IO_File_Binding.Register(app);
            EvvorioSDKConfig_Binding.Register(app);
            SDKAppInfo_Binding.Register(app);
            Model_Define_Binding.Register(app);
            Model_DllHelper_Binding.Register(app);
            Model_IdGenerater_Binding.Register(app);
            Model_AEventAttribute_Binding.Register(app);
            System_IO_Directory_Binding.Register(app);
            UnityEngine_Networking_DownloadHandler_Binding.Register(app);
            System_IO_FileInfo_Binding.Register(app);
            MonoScript_CaptureService_Binding.Register(app);
            UnityEngine_MonoBehaviour_Binding.Register(app);
            System_Int64_Binding.Register(app);
            MonoScript_Framework_Helper_HttpLogHelper_Binding.Register(app);
            MonoScript_Common_DynamicData_Binding.Register(app);
            // Each closed generic type gets its own binding, so DynamicParam is registered once
            // for each type argument: Int32, String and Single.
            MonoScript_Common_DynamicParam_1_Int32_Binding.Register(app);
            MonoScript_Common_DynamicParam_1_String_Binding.Register(app);
            MonoScript_Common_DynamicParam_1_Single_Binding.Register(app);
            UnityEngine_Matrix4x4_Binding.Register(app);
            System_InvalidOperationException_Binding.Register(app);
            MonoScript_ChatNetwork_ChatSessionManager_Binding.Register(app);
            MonoScript_ChatNetwork_PackProtocol_Binding.Register(app);
            MonoScript_Effect_EffectInfoBridge_Binding.Register(app);
        }

        /// <summary>
        /// Does nothing with the domain, so the registrations made by Initialize stay in place
        /// after this returns.
        /// </summary>
        public static void Shutdown(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
        }
    }
}
