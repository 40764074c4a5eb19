// Stand-in for FairyGUI's UIPanel (a MonoBehaviour holding a package component), UIObjectFactory (loader
// extension), DisplayObject, GoWrapper and NTexture.
using System;
using UnityEngine;

namespace FairyGUI
{
    public class UIPanel : MonoBehaviour
    {
        public string packagePath;
        public string packageName;
        public string componentName;

        GComponent _ui;

        /// <summary>
        /// Built on first read (or in Start): the package is added from packagePath when its name is
        /// not registered yet.
        /// </summary>
        public GComponent ui
        {
            get
            {
                if (_ui == null)
                {
                    if (UIPackage.GetByName(packageName) == null && !string.IsNullOrEmpty(packagePath))
                        UIPackage.AddPackage(packagePath);
                    var obj = UIPackage.CreateObject(packageName, componentName);
                    _ui = obj == null ? null : obj.asCom;
                }
                return _ui;
            }
        }

        void Start()
        {
            if (ui == null)
                Debug.LogError("UIPanel: cannot create " + packageName + "/" + componentName);
        }

        void OnDestroy()
        {
            if (_ui != null)
                _ui.Dispose();
            _ui = null;
        }
    }

    public static class UIObjectFactory
    {
        static Type _loaderType;

        /// <summary>
        /// Every GLoader that a package builds is then an instance of this GLoader subclass.
        /// </summary>
        public static void SetLoaderExtension(Type type)
        {
            _loaderType = type;
        }

        internal static GLoader NewLoader()
        {
            return _loaderType == null ? new GLoader() : (GLoader)Activator.CreateInstance(_loaderType);
        }
    }

    public class DisplayObject
    {
    }

    public class GoWrapper : DisplayObject
    {
        public GoWrapper(GameObject go)
        {
        }
    }

    public class NTexture
    {
        public Texture nativeTexture { get; private set; }

        public NTexture(Texture texture)
        {
            nativeTexture = texture;
        }
    }
}
