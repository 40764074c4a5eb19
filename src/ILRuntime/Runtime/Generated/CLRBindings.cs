using System;
namespace ILRuntime.Runtime.Generated
{
    /// <summary>
    /// Entry point that hands every generated binding class the same AppDomain. The class has only
    /// static members and keeps no state, so all of its effect lives in the AppDomain passed in.
    /// Each *_Binding class named here is expected to sit beside this file in the same namespace;
    /// removing one of them without removing its call here stops the build.
    /// </summary>
    class CLRBindings
    {


        /// <summary>
        /// Call this once per AppDomain, after the hot-update assembly is loaded and after any
        /// custom redirections are set up. It adds direct-call stubs for the listed CLR types and
        /// members. Members that have no stub here still work from script, but they go through
        /// reflection and are slower. The calls run one after another with no try/catch. If any
        /// Register throws, the exception escapes this method and every line after it is skipped,
        /// which leaves the domain only partly bound. Passing a null app would fail at the first
        /// Register call.
        /// </summary>
        public static void Initialize(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
            // Logging and exception-handler bindings are registered first. Because a throw stops
            // the whole sequence, these always get registered before any later, larger groups have
            // a chance to fail.
            UnityLoggerHandler_Binding.Register(app);
            AppExceptionHandler_Binding.Register(app);
            UnityEngine_Input_Binding.Register(app);
            System_GC_Binding.Register(app);
            Model_Log_Binding.Register(app);
            UnityEngine_Mathf_Binding.Register(app);
            System_String_Binding.Register(app);
            UnityEngine_Touch_Binding.Register(app);
            UnityEngine_Vector2_Binding.Register(app);
            UnityEngine_Debug_Binding.Register(app);
            UnityEngine_Application_Binding.Register(app);
            FairyGUI_Stage_Binding.Register(app);
            FairyGUI_DisplayObject_Binding.Register(app);
            FairyGUI_EventListener_Binding.Register(app);
            // Delegate types such as Action, Action<T1,T2> and Func<...> get their own bindings,
            // separate from the types they carry. This covers script calls to members of the
            // delegate type itself, for example Invoke. For script code to build a delegate of one
            // of these types, it also needs a delegate registration on the AppDomain, and that is
            // not done in this method.
            System_Action_Binding.Register(app);
            UnityEngine_Vector3_Binding.Register(app);
            UnityEngine_Camera_Binding.Register(app);
            System_Action_2_Vector3_Vector3_Binding.Register(app);
            FairyGUI_UIPackage_Binding.Register(app);
            FairyGUI_GObject_Binding.Register(app);
            MonoScript_Framework_Preload_PackageLoader_Binding.Register(app);
            MonoScript_Framework_Preload_FairyLoader_Binding.Register(app);
            MonoScript_Framework_Preload_UILoader_Binding.Register(app);
            System_Type_Binding.Register(app);
            FairyGUI_GComponent_Binding.Register(app);
            FairyGUI_GRoot_Binding.Register(app);
            FairyGUI_Transition_Binding.Register(app);
            FairyGUI_GTween_Binding.Register(app);
            FairyGUI_GTweener_Binding.Register(app);
            System_Exception_Binding.Register(app);
            System_Object_Binding.Register(app);
            Model_ActionHelper_Binding.Register(app);
            Idletank_IMFPS_Binding.Register(app);
            UnityEngine_Object_Binding.Register(app);
            FairyGUI_UIObjectFactory_Binding.Register(app);
            UnityEngine_Screen_Binding.Register(app);
            UnityEngine_Rect_Binding.Register(app);
            FairyGUI_UIContentScaler_Binding.Register(app);
            FairyGUI_GGraph_Binding.Register(app);
            UnityEngine_Color_Binding.Register(app);
            // Closed generic types are bound one instantiation at a time, and the instantiation is
            // spelled out in the class name. For example, List_1_UILoader covers List<UILoader>
            // only. A script that uses List<T> with some other T gets no stub from this line.
            System_Collections_Generic_List_1_UILoader_Binding.Register(app);
            FairyGUI_UIConfig_Binding.Register(app);
            System_Collections_ArrayList_Binding.Register(app);
            MonoScript_Framework_Common_Singleton_1_UIAssetMgr_Binding.Register(app);
            MonoScript_Framework_UIPackage_UIAssetMgr_Binding.Register(app);
            System_Collections_Generic_List_1_UIAsset_Binding.Register(app);
            System_Boolean_Binding.Register(app);
            MonoScript_Framework_Common_Singleton_1_UILoaderMgr_Binding.Register(app);
            MonoScript_Framework_Preload_UILoaderMgr_Binding.Register(app);
            UnityEngine_Resources_Binding.Register(app);
            UnityEngine_TextAsset_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_String_String_Binding.Register(app);
            System_Collections_Generic_List_1_DynamicFont_Binding.Register(app);
            // Nested types get their own binding, joined by "_Binding_" in the name. Here that is
            // List<DynamicFont>.Enumerator. A foreach loop in script calls GetEnumerator, MoveNext
            // and Current on that nested struct. Without a stub for it, those calls fall back to
            // the slow path on every loop step, even when the outer list type is bound.
            System_Collections_Generic_List_1_DynamicFont_Binding_Enumerator_Binding.Register(app);
            FairyGUI_FontManager_Binding.Register(app);
            MonoScript_Framework_UIPackage_UIAsset_Binding.Register(app);
            UnityFS_UAsset_Binding.Register(app);
            FairyGUI_Utils_XML_Binding.Register(app);
            FairyGUI_DynamicFont_Binding.Register(app);
            // ILTypeInstance in a name stands for a type defined in the hot-update script. On the
            // CLR side, every such script type shares this one runtime type. So
            // Queue<ILTypeInstance> serves queues of any script class, and one binding covers them
            // all.
            System_Collections_Generic_Queue_1_ILTypeInstance_Binding.Register(app);
            System_Collections_Generic_List_1_ILTypeInstance_Binding.Register(app);
            System_Activator_Binding.Register(app);
            System_Collections_Generic_Stack_1_ILTypeInstance_Binding.Register(app);
            System_Collections_Generic_List_1_Single_Binding.Register(app);
            System_DateTime_Binding.Register(app);
            System_Text_StringBuilder_Binding.Register(app);
            System_Text_Encoding_Binding.Register(app);
            System_IO_File_Binding.Register(app);
            // "Adapt_IMessage_Binding_Adaptor" names the adaptor class that lets script types
            // implement the Protobuf IMessage interface. Collections of script-defined messages
            // are bound through that adaptor type, not through each message type. Adding a new
            // script message class therefore needs no new line here.
            Google_Protobuf_Collections_RepeatedField_1_Adapt_IMessage_Binding_Adaptor_Binding.Register(app);
            Google_Protobuf_Collections_RepeatedField_1_UInt32_Binding.Register(app);
            System_Array_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_String_Object_Binding.Register(app);
            System_Reflection_MemberInfo_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_String_Type_Binding.Register(app);
            System_ArgumentNullException_Binding.Register(app);
            System_Action_1_ILTypeInstance_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt32_ILTypeInstance_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int32_UInt32_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt32_Int32_Binding.Register(app);
            System_Collections_Generic_List_1_Adapt_IMessage_Binding_Adaptor_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt32_Adapt_IMessage_Binding_Adaptor_Binding.Register(app);
            // For Dictionary<uint, adaptor>, the value collection, its enumerator, the dictionary
            // enumerator and the KeyValuePair type are each bound on their own lines. Looping over
            // .Values, or over the dictionary itself, touches every one of these types. Dropping
            // any one of them sends that kind of loop back to the slow path.
            System_Collections_Generic_Dictionary_2_UInt32_Adapt_IMessage_Binding_Adaptor_Binding_ValueCollection_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt32_Adapt_IMessage_Binding_Adaptor_Binding_ValueCollection_Binding_Enumerator_Binding.Register(app);
            // IDisposable is bound because a foreach loop calls Dispose on its enumerator when it
            // ends.
            System_IDisposable_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt32_Adapt_IMessage_Binding_Adaptor_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_KeyValuePair_2_UInt32_Adapt_IMessage_Binding_Adaptor_Binding.Register(app);
            Google_Protobuf_Collections_RepeatedField_1_Int32_Binding.Register(app);
            UnityEngine_Random_Binding.Register(app);
            System_Char_Binding.Register(app);
            System_Single_Binding.Register(app);
            MonoScript_xGame_Battle_XMath_Vec3_Binding.Register(app);
            MonoScript_xGame_Battle_XMath_Vec2_Binding.Register(app);
            System_NullReferenceException_Binding.Register(app);
            System_IO_TextWriter_Binding.Register(app);
            UnityEngine_Shader_Binding.Register(app);
            RensaVoSDK_Binding.Register(app);
            EvvorioSDKConfig_Binding.Register(app);
            SDKAppInfo_Binding.Register(app);
            UnityEngine_GameObject_Binding.Register(app);
            UnityEngine_Transform_Binding.Register(app);
            SceneDirector_Binding.Register(app);
            UnityEngine_Component_Binding.Register(app);
            // Primitive types such as UInt32 and Int32 are bound for their members, for example
            // ToString, Parse and CompareTo. Plain arithmetic on them is handled by the
            // interpreter and does not depend on these lines.
            System_UInt32_Binding.Register(app);
            System_Int32_Binding.Register(app);
            System_IO_StreamWriter_Binding.Register(app);
            System_Collections_Generic_List_1_ILTypeInstance_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int32_ILTypeInstance_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int32_ArrayList_Binding.Register(app);
            UnityEngine_Physics_Binding.Register(app);
            UnityEngine_RaycastHit_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int32_Vector2_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int32_Int32_Binding.Register(app);
            FairyGUI_Controller_Binding.Register(app);
            FairyGUI_EventContext_Binding.Register(app);
            // Nullable<T> is bound per T (here UInt32, and later Int32, Double, UInt64 and
            // Boolean). Use of int? and similar types from script relies on the matching line
            // being present.
            System_Nullable_1_UInt32_Binding.Register(app);
            System_Double_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int64_Int64_Binding.Register(app);
            System_Collections_Generic_List_1_Int64_Binding.Register(app);
            FairyGUI_GProgressBar_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_String_Action_Binding.Register(app);
            Spine_TrackEntry_Binding.Register(app);
            Spine_Animation_Binding.Register(app);
            System_Collections_Generic_List_1_Vector3_Binding.Register(app);
            System_Convert_Binding.Register(app);
            Google_Protobuf_Reflection_FileDescriptor_Binding.Register(app);
            Google_Protobuf_Reflection_GeneratedClrTypeInfo_Binding.Register(app);
            System_Collections_Generic_List_1_MessageDescriptor_Binding.Register(app);
            Google_Protobuf_CodedOutputStream_Binding.Register(app);
            Google_Protobuf_CodedInputStream_Binding.Register(app);
            // MessageParser is bound both for the adaptor instantiation and, further down, for the
            // non-generic MessageParser. Script messages that parse through either of these types
            // get direct calls.
            Google_Protobuf_MessageParser_1_Adapt_IMessage_Binding_Adaptor_Binding.Register(app);
            Google_Protobuf_ProtoPreconditions_Binding.Register(app);
            Google_Protobuf_FieldCodec_Binding.Register(app);
            Google_Protobuf_Collections_RepeatedField_1_String_Binding.Register(app);
            Google_Protobuf_Collections_RepeatedField_1_Single_Binding.Register(app);
            Google_Protobuf_Collections_RepeatedField_1_Double_Binding.Register(app);
            Google_Protobuf_ByteString_Binding.Register(app);
            Google_Protobuf_Collections_RepeatedField_1_UInt64_Binding.Register(app);
            Google_Protobuf_Collections_RepeatedField_1_Boolean_Binding.Register(app);
            System_Diagnostics_Stopwatch_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Type_ILTypeInstance_Binding.Register(app);
            // Interface types such as ICollection<ILTypeInstance> and IList<ILTypeInstance> are
            // listed apart from List<ILTypeInstance>. Calls made through a variable typed as the
            // interface bind against the interface's members, not the class's, so both forms are
            // needed.
            System_Collections_Generic_ICollection_1_ILTypeInstance_Binding.Register(app);
            System_Collections_Generic_IList_1_ILTypeInstance_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_String_Queue_1_ILTypeInstance_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_String_Queue_1_ILTypeInstance_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_KeyValuePair_2_String_Queue_1_ILTypeInstance_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_ILTypeInstance_String_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_ILTypeInstance_String_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_KeyValuePair_2_ILTypeInstance_String_Binding.Register(app);
            Model_Define_Binding.Register(app);
            System_Collections_IDictionary_Binding.Register(app);
            Model_IStart_Binding.Register(app);
            Model_DllHelper_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Type_Queue_1_ILTypeInstance_Binding.Register(app);
            Model_IdGenerater_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_EventIdType_List_1_Object_Binding.Register(app);
            Model_AEventAttribute_Binding.Register(app);
            System_Collections_Generic_List_1_Object_Binding.Register(app);
            System_Collections_Generic_List_1_Object_Binding_Enumerator_Binding.Register(app);
            UnityFS_ResourceManager_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_String_FileEntry_Binding.Register(app);
            UnityFS_FileEntry_Binding.Register(app);
            System_IO_Path_Binding.Register(app);
            UnityFS_Utils_Helpers_Binding.Register(app);
            UnityFS_DownloadWorker_Binding_JobInfo_Binding.Register(app);
            UnityFS_Utils_Crc16_Binding.Register(app);
            UnityFS_Metadata_Binding.Register(app);
            LitJson_JsonMapper_Binding.Register(app);
            Model_ZipHelper_Binding.Register(app);
            UnityFS_FileListManifest_Binding.Register(app);
            System_Collections_Generic_List_1_FileEntry_Binding.Register(app);
            System_IO_Directory_Binding.Register(app);
            CoroutineExecutor_Binding.Register(app);
            System_NotSupportedException_Binding.Register(app);
            System_Uri_Binding.Register(app);
            BestHTTP_HTTPRequest_Binding.Register(app);
            BestHTTP_HTTPResponse_Binding.Register(app);
            UnityEngine_Networking_UnityWebRequest_Binding.Register(app);
            UnityEngine_Networking_DownloadHandler_Binding.Register(app);
            System_IO_FileInfo_Binding.Register(app);
            Model_Init_Binding.Register(app);
            MonoScript_Framework_Helper_FileLogger_Binding.Register(app);
            Assets_sources_Game_Loading_GameLoading_Binding.Register(app);
            MonoScript_CaptureService_Binding.Register(app);
            FairyGUI_NTexture_Binding.Register(app);
            FairyGUI_GLoader_Binding.Register(app);
            Sylania_App_Binding.Register(app);
            UnityEngine_MonoBehaviour_Binding.Register(app);
            System_Int64_Binding.Register(app);
            FairyGUI_GTextInput_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int32_UInt64_Binding.Register(app);
            System_Collections_Generic_KeyValuePair_2_Int32_UInt64_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int32_UInt64_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_List_1_UInt32_Binding.Register(app);
            System_Collections_IEnumerator_Binding.Register(app);
            System_Collections_Generic_IEnumerator_1_UInt32_Binding.Register(app);
            ReferenceCollector_Binding.Register(app);
            System_Collections_Generic_ICollection_1_UnityFS_Manifest_Binding_BundleInfo_Binding.Register(app);
            UnityEngine_WaitForSeconds_Binding.Register(app);
            System_Collections_Generic_IList_1_UnityFS_Manifest_Binding_BundleInfo_Binding.Register(app);
            UnityFS_Manifest_Binding_BundleInfo_Binding.Register(app);
            UnityEngine_Time_Binding.Register(app);
            System_Math_Binding.Register(app);
            UnityEngine_Quaternion_Binding.Register(app);
            System_Collections_Generic_List_1_Transform_Binding.Register(app);
            System_Collections_Generic_List_1_TrailRenderer_Binding.Register(app);
            UnityEngine_TrailRenderer_Binding.Register(app);
            System_NotImplementedException_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int32_String_Binding.Register(app);
            Spine_Event_Binding.Register(app);
            Spine_EventData_Binding.Register(app);
            Spine_Unity_SkeletonAnimation_Binding.Register(app);
            Spine_Bone_Binding.Register(app);
            Spine_Unity_SkeletonRenderer_Binding.Register(app);
            Spine_Skeleton_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt32_ILTypeInstance_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_KeyValuePair_2_UInt32_ILTypeInstance_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt32_List_1_ILTypeInstance_Binding.Register(app);
            UnityEngine_ColorUtility_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt32_String_Binding.Register(app);
            Sylania_StringUtils_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_String_ILTypeInstance_Binding.Register(app);
            System_Collections_Generic_List_1_String_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_String_UInt32_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int32_Type_Binding.Register(app);
            // This is the KeyCollection of Dictionary<int, Type> and its enumerator. Looping over
            // .Keys needs these lines in addition to the dictionary binding itself.
            System_Collections_Generic_Dictionary_2_Int32_Type_Binding_KeyCollection_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int32_Type_Binding_KeyCollection_Binding_Enumerator_Binding.Register(app);
            FairyGUI_GoWrapper_Binding.Register(app);
            UnityEngine_LayerMask_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_GGraph_ILTypeInstance_Binding.Register(app);
            FairyGUI_GMovieClip_Binding.Register(app);
            System_Nullable_1_Int32_Binding.Register(app);
            FairyGUI_GTextField_Binding.Register(app);
            UnityEngine_Color32_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt32_UInt32_Binding.Register(app);
            System_UInt64_Binding.Register(app);
            System_Collections_Generic_List_1_Int32_Binding.Register(app);
            Google_Protobuf_Collections_RepeatedField_1_Object_Binding.Register(app);
            SortHelper_Binding.Register(app);
            System_Collections_Generic_List_1_GTweener_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int32_Int32_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_KeyValuePair_2_Int32_Int32_Binding.Register(app);
            MonoScript_xGame_Trie_TrieInst_Binding.Register(app);
            System_Action_1_UInt32_Binding.Register(app);
            FairyGUI_GList_Binding.Register(app);
            FairyGUI_InputEvent_Binding.Register(app);
            System_Collections_Generic_List_1_GComponent_Binding.Register(app);
            System_Action_2_Object_GComponent_Binding.Register(app);
            System_Action_1_Object_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt32_List_1_UInt32_Binding.Register(app);
            // Nested generic arguments are flattened into the name from left to right. This line
            // is Dictionary<uint, Dictionary<uint, List<ILTypeInstance>>>. The inner dictionary
            // types get separate bindings on other lines.
            System_Collections_Generic_Dictionary_2_UInt32_Dictionary_2_UInt32_List_1_ILTypeInstance_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt32_List_1_Int32_Binding.Register(app);
            System_Guid_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt32_List_1_ILTypeInstance_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_KeyValuePair_2_UInt32_List_1_ILTypeInstance_Binding.Register(app);
            // "_Array" after a type name means an array of that type. This line binds
            // List<string[]>, not List<string>.
            System_Collections_Generic_List_1_String_Array_Binding.Register(app);
            System_Collections_Generic_IList_1_Adapt_IMessage_Binding_Adaptor_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int32_Adapt_IMessage_Binding_Adaptor_Binding.Register(app);
            System_Collections_Generic_ICollection_1_Adapt_IMessage_Binding_Adaptor_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int32_Double_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int32_Double_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_KeyValuePair_2_Int32_Double_Binding.Register(app);
            System_Collections_Generic_List_1_Type_Binding.Register(app);
            UnityEngine_Vector3Int_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_String_Vector2_Binding.Register(app);
            System_Collections_Generic_Queue_1_Transform_Binding.Register(app);
            UnityEngine_MaterialPropertyBlock_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_ILTypeInstance_UInt32_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_ILTypeInstance_UInt32_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_KeyValuePair_2_ILTypeInstance_UInt32_Binding.Register(app);
            System_Collections_Generic_List_1_Object_Array_Binding.Register(app);
            FairyGUI_TweenValue_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int32_List_1_ILTypeInstance_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int32_List_1_ILTypeInstance_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_KeyValuePair_2_Int32_List_1_ILTypeInstance_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt32_UInt64_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt32_UInt64_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_KeyValuePair_2_UInt32_UInt64_Binding.Register(app);
            System_Collections_Generic_IEnumerator_1_UInt64_Binding.Register(app);
            // RepeatedField<ILTypeInstance> appears here next to RepeatedField of the adaptor
            // type. These are two different closed types, and each one covers only the fields
            // declared with its own element type.
            Google_Protobuf_Collections_RepeatedField_1_ILTypeInstance_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int32_GObject_Binding.Register(app);
            System_Random_Binding.Register(app);
            System_Action_1_Adapt_IMessage_Binding_Adaptor_Binding.Register(app);
            UnityEngine_PlayerPrefs_Binding.Register(app);
            System_Collections_Generic_List_1_List_1_ILTypeInstance_Binding.Register(app);
            UnityEngine_Texture_Binding.Register(app);
            Assets_sources_Game_Dialogs_LoadingAffirmDlg_Binding.Register(app);
            Assets_sources_Game_Dialogs_LoadingDialog_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int32_List_1_Adapt_IMessage_Binding_Adaptor_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int32_List_1_Adapt_IMessage_Binding_Adaptor_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_KeyValuePair_2_Int32_List_1_Adapt_IMessage_Binding_Adaptor_Binding.Register(app);
            System_Collections_Generic_List_1_Adapt_IMessage_Binding_Adaptor_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt32_GImage_Binding.Register(app);
            FairyGUI_ColorFilter_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt32_UInt32_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_KeyValuePair_2_UInt32_UInt32_Binding.Register(app);
            System_Collections_Generic_List_1_UInt64_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt64_ILTypeInstance_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt64_ILTypeInstance_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_KeyValuePair_2_UInt64_ILTypeInstance_Binding.Register(app);
            FairyGUI_GButton_Binding.Register(app);
            System_Collections_Generic_List_1_GObject_Binding.Register(app);
            FairyGUI_GRichTextField_Binding.Register(app);
            FairyGUI_RichTextField_Binding.Register(app);
            FairyGUI_Utils_HtmlParseOptions_Binding.Register(app);
            FairyGUI_LongPressGesture_Binding.Register(app);
            FairyGUI_GImage_Binding.Register(app);
            System_Collections_Generic_List_1_ILTypeInstance_Array_Binding.Register(app);
            System_Collections_Generic_IEnumerator_1_Adapt_IMessage_Binding_Adaptor_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_ILTypeInstance_Int32_Binding.Register(app);
            // This binds the Enumerable static class, which holds the LINQ extension methods. Each
            // generic method is still specialised per call, so it only gets a stub for the type
            // arguments that the generated binding includes.
            System_Linq_Enumerable_Binding.Register(app);
            System_Collections_Generic_List_1_KeyValuePair_2_UInt32_Int32_Binding.Register(app);
            System_Collections_Generic_List_1_KeyValuePair_2_UInt32_Int32_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_KeyValuePair_2_UInt32_Int32_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt32_Boolean_Binding.Register(app);
            System_Collections_Generic_List_1_Action_Binding.Register(app);
            Org_BouncyCastle_Crypto_Engines_BlowfishEngine_Binding.Register(app);
            Org_BouncyCastle_Crypto_Parameters_KeyParameter_Binding.Register(app);
            System_Byte_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt32_Controller_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt32_Controller_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_KeyValuePair_2_UInt32_Controller_Binding.Register(app);
            System_Action_1_Int32_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt32_Dictionary_2_UInt32_Adapt_IMessage_Binding_Adaptor_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt32_Dictionary_2_UInt32_Adapt_IMessage_Binding_Adaptor_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_KeyValuePair_2_UInt32_Dictionary_2_UInt32_Adapt_IMessage_Binding_Adaptor_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt32_List_1_Adapt_IMessage_Binding_Adaptor_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int32_ILTypeInstance_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_KeyValuePair_2_Int32_ILTypeInstance_Binding.Register(app);
            System_Collections_Generic_Stack_1_String_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt32_Dictionary_2_Int32_Adapt_IMessage_Binding_Adaptor_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int32_Adapt_IMessage_Binding_Adaptor_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_KeyValuePair_2_Int32_Adapt_IMessage_Binding_Adaptor_Binding.Register(app);
            System_Collections_Generic_List_1_RepeatedField_1_Adapt_IMessage_Binding_Adaptor_Binding.Register(app);
            System_Action_1_Boolean_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_String_Int32_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt32_Adapt_IMessage_Binding_Adaptor_Binding_KeyCollection_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt32_Adapt_IMessage_Binding_Adaptor_Binding_KeyCollection_Binding_Enumerator_Binding.Register(app);
            System_Action_1_Action_Binding.Register(app);
            System_Action_3_GComponent_Int32_Adapt_IMessage_Binding_Adaptor_Binding.Register(app);
            System_Collections_Generic_KeyValuePair_2_UInt32_String_Binding.Register(app);
            LitJson_JsonData_Binding.Register(app);
            FairyGUI_ScrollPane_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_String_GComponent_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int32_GComponent_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int32_GComponent_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_KeyValuePair_2_Int32_GComponent_Binding.Register(app);
            System_Func_2_Object_Boolean_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt32_ILTypeInstance_Binding_ValueCollection_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt32_ILTypeInstance_Binding_ValueCollection_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_String_Adapt_IMessage_Binding_Adaptor_Binding.Register(app);
            // Adaptor types can also appear as dictionary keys. Lookups then depend on that type's
            // equality and hashing behaviour, and these lines do not set or change that.
            System_Collections_Generic_Dictionary_2_Adapt_IMessage_Binding_Adaptor_UInt32_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Adapt_IMessage_Binding_Adaptor_UInt32_Binding_KeyCollection_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Adapt_IMessage_Binding_Adaptor_UInt32_Binding_KeyCollection_Binding_Enumerator_Binding.Register(app);
            System_Action_2_ILTypeInstance_ILTypeInstance_Binding.Register(app);
            System_Func_2_ILTypeInstance_Boolean_Binding.Register(app);
            System_Action_2_Boolean_UInt32_Binding.Register(app);
            System_Action_2_EventContext_ILTypeInstance_Binding.Register(app);
            UnityEngine_Plane_Binding.Register(app);
            UnityEngine_Ray_Binding.Register(app);
            FairyGUI_UIPanel_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_String_ILTypeInstance_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_KeyValuePair_2_String_ILTypeInstance_Binding.Register(app);
            Spine_AnimationState_Binding.Register(app);
            System_Action_1_List_1_ILTypeInstance_Binding.Register(app);
            MonoScript_sources_common_Other_CopyClipboard_Binding.Register(app);
            FairyGUI_GSlider_Binding.Register(app);
            System_Collections_Generic_List_1_KeyValuePair_2_UInt32_Boolean_Binding.Register(app);
            System_Collections_Generic_KeyValuePair_2_UInt32_Boolean_Binding.Register(app);
            UnityEngine_GUIUtility_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_GTextField_UInt32_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_GTextField_UInt32_Binding_KeyCollection_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_GTextField_UInt32_Binding_KeyCollection_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_List_1_KeyValuePair_2_Int32_ILTypeInstance_Binding.Register(app);
            System_Version_Binding.Register(app);
            System_IComparable_Binding.Register(app);
            UnityEngine_Collider_Binding.Register(app);
            System_Collections_Generic_HashSet_1_String_Binding.Register(app);
            UnityEngine_TouchScreenKeyboard_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt32_Dictionary_2_Int64_ILTypeInstance_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int64_ILTypeInstance_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt32_Dictionary_2_Int64_ILTypeInstance_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_KeyValuePair_2_UInt32_Dictionary_2_Int64_ILTypeInstance_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int64_ILTypeInstance_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_KeyValuePair_2_Int64_ILTypeInstance_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int64_RepeatedField_1_Adapt_IMessage_Binding_Adaptor_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_String_Int64_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_GComponent_Int32_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_GComponent_ILTypeInstance_Binding.Register(app);
            System_Collections_Generic_List_1_Vector2_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_GComponent_Int32_Binding_KeyCollection_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_GComponent_Int32_Binding_KeyCollection_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_GComponent_ILTypeInstance_Binding_ValueCollection_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_GComponent_ILTypeInstance_Binding_ValueCollection_Binding_Enumerator_Binding.Register(app);
            UnityFS_Utils_PrefabPool_Binding.Register(app);
            System_Collections_Generic_List_1_UnityFS_DownloadWorker_Binding_JobInfo_Binding.Register(app);
            FairyGUI_TransitionHook_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt32_Emoji_Binding.Register(app);
            FairyGUI_Emoji_Binding.Register(app);
            FairyGUI_PackageItem_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_GObject_LongPressGesture_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_GObject_LongPressGesture_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_KeyValuePair_2_GObject_LongPressGesture_Binding.Register(app);
            FairyGUI_InputTextField_Binding.Register(app);
            FairyGUI_IKeyboard_Binding.Register(app);
            MonoScript_Framework_Common_PlatformUtility_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_String_GObject_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_String_List_1_ILTypeInstance_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_String_List_1_ILTypeInstance_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_KeyValuePair_2_String_List_1_ILTypeInstance_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_String_Object_Binding_KeyCollection_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_String_Object_Binding_KeyCollection_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_GObject_String_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_GObject_String_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_KeyValuePair_2_GObject_String_Binding.Register(app);
            FairyGUI_RotationGesture_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_ILTypeInstance_Boolean_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_ILTypeInstance_List_1_ILTypeInstance_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_ILTypeInstance_List_1_ILTypeInstance_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_KeyValuePair_2_ILTypeInstance_List_1_ILTypeInstance_Binding.Register(app);
            System_Collections_Generic_Queue_1_GComponent_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt32_GComponent_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt32_GComponent_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_KeyValuePair_2_UInt32_GComponent_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt32_List_1_UInt32_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_KeyValuePair_2_UInt32_List_1_UInt32_Binding.Register(app);
            MonoScript_Framework_Helper_HttpLogHelper_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt32_Action_1_Adapt_IMessage_Binding_Adaptor_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int32_ILTypeInstance_Binding_ValueCollection_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int32_ILTypeInstance_Binding_ValueCollection_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_List_1_KeyValuePair_2_UInt32_Adapt_IMessage_Binding_Adaptor_Binding.Register(app);
            UnityFS_Utils_AssetHandle_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt32_ILTypeInstance_Binding_KeyCollection_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt32_ILTypeInstance_Binding_KeyCollection_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_List_1_KeyValuePair_2_UInt32_ILTypeInstance_Binding.Register(app);
            UnityEngine_BoxCollider_Binding.Register(app);
            Google_Protobuf_Collections_RepeatedField_1_Adapt_IMessage_Binding_Adaptor_Array_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt32_List_1_Adapt_IMessage_Binding_Adaptor_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_KeyValuePair_2_UInt32_List_1_Adapt_IMessage_Binding_Adaptor_Binding.Register(app);
            System_Action_2_ILTypeInstance_Int32_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt32_Boolean_Binding_KeyCollection_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt32_Boolean_Binding_KeyCollection_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_List_1_UInt32_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_List_1_Int32_Array_Binding.Register(app);
            System_TimeZone_Binding.Register(app);
            System_TimeSpan_Binding.Register(app);
            System_Action_1_RepeatedField_1_Adapt_IMessage_Binding_Adaptor_Binding.Register(app);
            System_Action_1_Dictionary_2_String_Object_Binding.Register(app);
            System_Collections_Generic_Queue_1_String_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt64_Int32_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_String_List_1_GObject_Binding.Register(app);
            System_Action_2_ILTypeInstance_Object_Binding.Register(app);
            System_Action_2_Object_Object_Binding.Register(app);
            AkSoundEngine_Binding.Register(app);
            AkBankManager_Binding.Register(app);
            AkInitializer_Binding.Register(app);
            AkBasePathGetter_Binding.Register(app);
            System_Xml_XmlDocument_Binding.Register(app);
            System_Xml_XmlNodeList_Binding.Register(app);
            System_Xml_XmlNode_Binding.Register(app);
            System_Xml_XmlAttributeCollection_Binding.Register(app);
            AkGameObj_Binding.Register(app);
            MonoScript_Env_GameConfig_Binding.Register(app);
            MonoScript_Common_DynamicData_Binding.Register(app);
            MonoScript_Common_DynamicParam_1_Int32_Binding.Register(app);
            MonoScript_Common_DynamicParam_1_String_Binding.Register(app);
            MonoScript_Game_Dialogs_ForceUpdateDlg_Binding.Register(app);
            System_Collections_Generic_List_1_UnityFS_Manifest_Binding_BundleInfo_Binding.Register(app);
            System_Collections_Generic_List_1_ITask_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_String_List_1_ILTypeInstance_Binding_ValueCollection_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_String_List_1_ILTypeInstance_Binding_ValueCollection_Binding_Enumerator_Binding.Register(app);
            Model_Utilities_Binding.Register(app);
            MonoScript_Entities_GameEntityBridge_Binding.Register(app);
            Spine_AnimationStateData_Binding.Register(app);
            Spine_SkeletonData_Binding.Register(app);
            MonoScript_PluginUtility_Binding.Register(app);
            UnityEngine_LineRenderer_Binding.Register(app);
            MonoScript_Common_DynamicParam_1_Single_Binding.Register(app);
            BuglyAgent_Binding.Register(app);
            HttpRequestHelper_Binding.Register(app);
            System_Action_2_Int32_List_1_ILTypeInstance_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_String_String_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_KeyValuePair_2_String_String_Binding.Register(app);
            // OrdinalComparer is a type nested inside HttpRequestHelper. It is bound as its own
            // class, following the same "_Binding_" naming used for nested types.
            HttpRequestHelper_Binding_OrdinalComparer_Binding.Register(app);
            LeanTween_Binding.Register(app);
            LTDescr_Binding.Register(app);
            UnityEngine_Vector4_Binding.Register(app);
            System_Collections_Generic_List_1_Vector3Int_Binding.Register(app);
            System_Func_3_Vector3Int_Vector3Int_Int32_Binding.Register(app);
            System_Func_2_Vector3Int_List_1_Vector3Int_Binding.Register(app);
            System_Collections_Generic_List_1_Vector3Int_Binding_Enumerator_Binding.Register(app);
            UnityFS_UAssets_Binding.Register(app);
            System_Func_2_Adapt_IMessage_Binding_Adaptor_Boolean_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_ILTypeInstance_ILTypeInstance_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_GameObject_ILTypeInstance_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_String_ILTypeInstance_Binding_ValueCollection_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_String_ILTypeInstance_Binding_ValueCollection_Binding_Enumerator_Binding.Register(app);
            System_Reflection_PropertyInfo_Binding.Register(app);
            Model_UnityObjectHelper_Binding.Register(app);
            UnityEngine_Renderer_Binding.Register(app);
            System_Reflection_FieldInfo_Binding.Register(app);
            System_Collections_Generic_HashSet_1_Int32_Binding.Register(app);
            System_Collections_Generic_HashSet_1_Int32_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt32_Double_Binding.Register(app);
            xGame_SAnimSheet_Binding.Register(app);
            System_Collections_Generic_List_1_SAnimClip_Binding.Register(app);
            xGame_SAnimClip_Binding.Register(app);
            System_Collections_Generic_List_1_SAnimBinding_Binding.Register(app);
            xGame_SAnimBinding_Binding.Register(app);
            System_Collections_Generic_List_1_SAnimKeyFrame_Binding.Register(app);
            xGame_SAnimKeyFrame_Binding.Register(app);
            System_Action_1_Single_Binding.Register(app);
            UnityEngine_Matrix4x4_Binding.Register(app);
            UnityFS_Utils_PrefabPools_Binding.Register(app);
            System_Security_Cryptography_MD5CryptoServiceProvider_Binding.Register(app);
            System_Security_Cryptography_HashAlgorithm_Binding.Register(app);
            MonoScript_xGame_Common_AutoRefcountPoolInner_Binding.Register(app);
            MonoScript_xGame_Common_RefCountedInner_Binding.Register(app);
            System_InvalidOperationException_Binding.Register(app);
            System_Threading_Thread_Binding.Register(app);
            System_Collections_Generic_List_1_IEnumerator_Binding.Register(app);
            UnityEngine_Behaviour_Binding.Register(app);
            UnityEngine_AI_NavMeshAgent_Binding.Register(app);
            Spine_ExposedList_1_TrackEntry_Binding.Register(app);
            Spine_ExposedList_1_Skin_Binding.Register(app);
            Spine_Skin_Binding.Register(app);
            UnityEngine_Rigidbody_Binding.Register(app);
            UnityEngine_CapsuleCollider_Binding.Register(app);
            UnityEngine_Animator_Binding.Register(app);
            System_Action_2_Adapt_IMessage_Binding_Adaptor_UInt32_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt32_Action_1_ILTypeInstance_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt64_ILTypeInstance_Binding_ValueCollection_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt64_ILTypeInstance_Binding_ValueCollection_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int32_Dictionary_2_UInt64_ILTypeInstance_Binding.Register(app);
            Google_Protobuf_MessageExtensions_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt32_UInt32_Binding_KeyCollection_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt32_UInt32_Binding_KeyCollection_Binding_Enumerator_Binding.Register(app);
            System_Action_2_Object_Int32_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt64_Adapt_IMessage_Binding_Adaptor_Binding.Register(app);
            MonoScript_xGame_Battle_XMath_Number_Binding.Register(app);
            System_Nullable_1_Double_Binding.Register(app);
            System_Action_2_String_Boolean_Binding.Register(app);
            System_IO_Stream_Binding.Register(app);
            System_Net_WebRequest_Binding.Register(app);
            System_Net_HttpWebRequest_Binding.Register(app);
            System_Net_WebResponse_Binding.Register(app);
            System_IO_StreamReader_Binding.Register(app);
            System_IO_TextReader_Binding.Register(app);
            System_IO_MemoryStream_Binding.Register(app);
            System_Action_2_String_Byte_Array_Binding.Register(app);
            System_Collections_Generic_List_1_IMultipartFormSection_Binding.Register(app);
            UnityEngine_Networking_MultipartFormFileSection_Binding.Register(app);
            System_Buffer_Binding.Register(app);
            System_Console_Binding.Register(app);
            System_Collections_Generic_List_1_Boolean_Binding.Register(app);
            System_ArgumentOutOfRangeException_Binding.Register(app);
            System_Environment_Binding.Register(app);
            System_IO_StringWriter_Binding.Register(app);
            System_Func_2_Single_Boolean_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Adapt_IMessage_Binding_Adaptor_ILTypeInstance_Binding.Register(app);
            System_IO_InvalidDataException_Binding.Register(app);
            UnityEngine_Networking_DownloadHandlerBuffer_Binding.Register(app);
            UnityEngine_AsyncOperation_Binding.Register(app);
            UnityEngine_Networking_UploadHandlerRaw_Binding.Register(app);
            UnityEngine_Networking_UploadHandler_Binding.Register(app);
            System_Collections_Generic_List_1_FileInfo_Binding.Register(app);
            System_IO_FileSystemInfo_Binding.Register(app);
            System_Enum_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Int32_Boolean_Binding.Register(app);
            System_Collections_Generic_IList_1_Int32_Binding.Register(app);
            System_Collections_Generic_ICollection_1_Int32_Binding.Register(app);
            System_Collections_Generic_ICollection_1_String_Binding.Register(app);
            System_Collections_Generic_IList_1_String_Binding.Register(app);
            System_Collections_Generic_ICollection_1_UInt32_Binding.Register(app);
            System_Collections_Generic_IList_1_UInt32_Binding.Register(app);
            System_Reflection_MethodInfo_Binding.Register(app);
            System_Collections_Generic_LinkedList_1_ILTypeInstance_Binding.Register(app);
            System_Collections_Generic_LinkedListNode_1_ILTypeInstance_Binding.Register(app);
            System_Func_2_ILTypeInstance_Int32_Binding.Register(app);
            Sylania_IO_ByteBufferPooledAllocator_Binding.Register(app);
            Sylania_IO_ByteBuffer_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Type_Int32_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Type_ConstructorInfo_Binding.Register(app);
            System_Threading_Monitor_Binding.Register(app);
            System_Reflection_ConstructorInfo_Binding.Register(app);
            Sylania_IO_ByteBufferAllocator_Binding.Register(app);
            MonoScript_xGame_Battle_BytesHelpers_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_String_List_1_Adapt_IMessage_Binding_Adaptor_Binding.Register(app);
            System_Nullable_1_UInt64_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt32_List_1_ILTypeInstance_Binding_ValueCollection_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt32_List_1_ILTypeInstance_Binding_ValueCollection_Binding_Enumerator_Binding.Register(app);
            // Vec3 and Vec2 appear here as generic arguments under their short names. The types
            // they refer to are bound on the MonoScript_xGame_Battle_XMath lines above.
            System_Func_2_Vec3_Vec3_Binding.Register(app);
            System_Func_1_Vec3_Binding.Register(app);
            System_Nullable_1_Boolean_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_ILTypeInstance_ILTypeInstance_Array_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Vec2_Int32_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_Vec2_Int32_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_KeyValuePair_2_Vec2_Int32_Binding.Register(app);
            UnityFS_ITask_Binding.Register(app);
            System_Collections_Generic_Stack_1_Int32_Binding.Register(app);
            System_Action_1_Dictionary_2_String_String_Binding.Register(app);
            UnityEngine_ShaderVariantCollection_Binding.Register(app);
            UnityFS_Utils_CountdownObject_Binding.Register(app);
            System_Collections_Generic_List_1_PackageLoader_Binding.Register(app);
            System_Collections_Generic_List_1_PackageItem_Binding.Register(app);
            System_Collections_Generic_ICollection_1_UnityFS_DownloadWorker_Binding_JobInfo_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_ILTypeInstance_ILTypeInstance_Binding_Enumerator_Binding.Register(app);
            System_Collections_Generic_KeyValuePair_2_ILTypeInstance_ILTypeInstance_Binding.Register(app);
            MonoScript_ChatNetwork_ChatSessionManager_Binding.Register(app);
            Sylania_Net_MessageManager_Binding.Register(app);
            MonoScript_ChatNetwork_PackProtocol_Binding.Register(app);
            System_Action_2_Int32_IMessage_Binding.Register(app);
            Sylania_Net_TcpSessionManager_Binding.Register(app);
            Org_BouncyCastle_Crypto_Engines_TeaEngine_Binding.Register(app);
            System_Action_3_Int32_UInt32_Byte_Array_Binding.Register(app);
            Google_Protobuf_MessageParser_Binding.Register(app);
            System_Action_1_Vector2_Binding.Register(app);
            System_Action_2_Vector2_Single_Binding.Register(app);
            System_Action_3_Vector2_Single_Single_Binding.Register(app);
            System_Action_2_Vector2_Vector2_Binding.Register(app);
            UnityFS_DownloadWorker_Binding.Register(app);
            System_Func_2_String_Byte_Array_Binding.Register(app);
            System_Action_1_Byte_Array_Binding.Register(app);
            UnityEngine_AI_NavMesh_Binding.Register(app);
            System_Func_2_ILTypeInstance_ILTypeInstance_Binding.Register(app);
            System_Collections_Generic_Dictionary_2_UInt32_SAnimSheet_Binding.Register(app);
            System_Action_2_Int32_ILTypeInstance_Binding.Register(app);
            System_Collections_Generic_List_1_Action_1_ILTypeInstance_Binding.Register(app);
            System_Action_3_ILTypeInstance_Object_Object_Binding.Register(app);
            // Order in this list matters only because of the early exit on a throw. No line here
            // reads anything that an earlier line sets up, so adding a new binding at the end is
            // enough.
            System_Collections_Generic_List_1_Action_1_Single_Binding.Register(app);
        }

        /// <summary>
        /// This method is left empty. Calling it removes nothing, and the stubs stay on the
        /// AppDomain until the domain itself is released. Anything that registration sets up and
        /// that needs releasing has to be handled by the caller.
        /// </summary>
        public static void Shutdown(ILRuntime.Runtime.Enviorment.AppDomain app)
        {
        }
    }
}
