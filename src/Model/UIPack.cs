/*
 * Loads FairyGUI UI packages through a static loader hook and reports what a loaded package needs.
 * Both loading methods pass LoadResource to UIPackage.AddPackage, and LoadResource forwards each
 * resource request to s_cb. If s_cb is not set before a load, every request returns null.
 * addPackageEx also lists the package's dependencies as type 1 and its atlas files as type 2.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using Model;
using FairyGUI;

namespace Model
{
    /// <summary>
    /// package内item信息
    /// </summary>
    public class UIPackItemInfo
    {
        public string fileName;
        public string id;
        public int nType;//1:依赖包 2:纹理
    }

    public static class ActionHelper
    {
        /// <summary>
        /// Must be assigned before any package is loaded. LoadResource hands it the name, extension
        /// and type and returns whatever it gives back.
        /// </summary>
        public static Func<string, string, Type, object> s_cb;
        public static void Add(this UnityEngine.UI.Button.ButtonClickedEvent buttonClickedEvent, Action action)
        {
            buttonClickedEvent.AddListener(() => { action(); });
        }

        /// <summary>
        /// 加载UI资源包
        /// </summary>
        /// <param name="strPath">AB包名称</param>
        /// <returns>加载出来的UIPackage</returns>
        public static UIPackage addFairyUIPackage(string strPath)
        {
            return UIPackage.AddPackage(strPath, LoadResource);
        }

        /// <summary>
        /// Returns UIPackItemInfo objects in an untyped ArrayList, with dependencies first and then
        /// atlases. The list is empty if AddPackage returns null.
        /// </summary>
        public static ArrayList addPackageEx(string strPath)
        {
            ArrayList strArray = new ArrayList();
            UIPackage pkg = UIPackage.AddPackage(strPath, LoadResource);
            if (pkg != null)
            {
                UIPackItemInfo itemInfo;
                foreach (Dictionary<string, string> dic in pkg.dependencies)
                {
                    itemInfo = new UIPackItemInfo();
                    // Each dependency dictionary must hold both "id" and "name" keys, or the
                    // indexer throws KeyNotFoundException.
                    itemInfo.id = dic["id"];
                    itemInfo.fileName = dic["name"];
                    itemInfo.nType = 1;
                    strArray.Add(itemInfo);
                }
                //获取纹理名
                List<PackageItem> list = pkg.GetItems();
                for (int i = 0; i < list.Count; i++)
                {
                    PackageItem item = list[i];
                    if (item.type == PackageItemType.Atlas && !String.IsNullOrEmpty(item.file))
                    {
                        // Atlas entries set only fileName and nType; id stays null.
                        itemInfo = new UIPackItemInfo();
                        itemInfo.fileName = item.file;
                        itemInfo.nType = 2;
                        strArray.Add(itemInfo);
                    }
                }
            }
            return strArray;
        }

        public static object LoadResource(string name, string extension, Type type, out DestroyMethod destroyMethod)
        {
            // Set before the null check so the out parameter is assigned on both return paths.
            destroyMethod = DestroyMethod.None;
            if (s_cb != null)
            {
                return s_cb(name, extension, type);
            }
            return null;
        }
    }
}
