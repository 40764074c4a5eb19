// Stand-in for FairyGUI's UIPackage (package registry and object builder), PackageItem, PackageItemType
// and DestroyMethod.
//
// Package file format (this stand-in's own, plain XML in "<path>_fui.bytes"): the root element
// <package id="..." name="..."> holds <dependency id="..." name="..."/> (a package this one needs, by its
// id and registered name), <atlas id="..." file="atlas0.png"/> (a texture; its PackageItem.file becomes
// "<path>_atlas0.png", the exact path the package was added under plus "_" and the file, e.g.
// "innerui/loadingInnerUI_atlas0.png"), <image id="..." name="..." atlas="<atlas id>"/> (an image drawn from
// that atlas; GetItemURL gives "ui://<package id><image id>") and <component id="..." name="..."> items.
// A component's child elements are its children, each with a name: <component> (may hold children
// itself), <button> (likewise), <progress>, <text>, <graph>, <image src="<image name>"/> and
// <loader url="..."/>. Atlas textures are loaded when an object that shows one is built or assigned.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using UnityEngine;

namespace FairyGUI
{
    public enum PackageItemType { Image, MovieClip, Sound, Component, Atlas, Font, Swf, Misc, Unknown }

    public enum DestroyMethod { Destroy, Unload, None, ReleaseTemp, Custom }

    public class PackageItem
    {
        public UIPackage owner;
        public PackageItemType type;
        public string id;
        public string name;
        public string file;
        internal XElement xml;
        internal PackageItem atlas;
        internal NTexture texture;
    }

    public class UIPackage
    {
        public delegate object LoadResource(string name, string extension, Type type, out DestroyMethod destroyMethod);

        static readonly Dictionary<string, UIPackage> _byPath = new Dictionary<string, UIPackage>();
        static readonly List<UIPackage> _packages = new List<UIPackage>();

        public string id { get; private set; }
        public string name { get; private set; }
        public Dictionary<string, string>[] dependencies { get; private set; }

        readonly List<PackageItem> _items = new List<PackageItem>();
        LoadResource _loadFunc;

        public static UIPackage AddPackage(string descFilePath)
        {
            UIPackage pkg;
            if (_byPath.TryGetValue(descFilePath, out pkg))
                return pkg;
            var asset = Resources.Load<TextAsset>(descFilePath + "_fui");
            return asset == null ? Fail(descFilePath) : Register(descFilePath, asset, null);
        }

        public static UIPackage AddPackage(string assetPath, LoadResource loadFunc)
        {
            UIPackage pkg;
            if (_byPath.TryGetValue(assetPath, out pkg))
                return pkg;
            DestroyMethod dm;
            var asset = loadFunc(assetPath + "_fui", ".bytes", typeof(TextAsset), out dm) as TextAsset;
            return asset == null ? Fail(assetPath) : Register(assetPath, asset, loadFunc);
        }

        /// <summary>
        /// Both AddPackage overloads log an error and return null through here when the description
        /// asset is missing, whereas FairyGUI throws an exception in that case while the game is
        /// playing.
        /// </summary>
        static UIPackage Fail(string path)
        {
            Debug.LogError("FairyGUI: cannot load package from " + path);
            return null;
        }

        static UIPackage Register(string path, TextAsset asset, LoadResource loadFunc)
        {
            var root = XDocument.Parse(asset.text).Root;
            string id = (string)root.Attribute("id");
            var pkg = _packages.Find(p => p.id == id);
            if (pkg == null)
            {
                pkg = new UIPackage { id = id, name = (string)root.Attribute("name"), _loadFunc = loadFunc };
                var deps = new List<Dictionary<string, string>>();
                foreach (var d in root.Elements("dependency"))
                    deps.Add(new Dictionary<string, string> { { "id", (string)d.Attribute("id") }, { "name", (string)d.Attribute("name") } });
                pkg.dependencies = deps.ToArray();
                foreach (var e in root.Elements())
                {
                    var item = new PackageItem { owner = pkg, id = (string)e.Attribute("id"), name = (string)e.Attribute("name"), xml = e };
                    if (e.Name == "atlas")
                    {
                        item.type = PackageItemType.Atlas;
                        item.file = path + "_" + (string)e.Attribute("file");
                    }
                    else if (e.Name == "image")
                        item.type = PackageItemType.Image;
                    else if (e.Name == "component")
                        item.type = PackageItemType.Component;
                    else
                        continue;
                    pkg._items.Add(item);
                }
                foreach (var item in pkg._items)
                    if (item.type == PackageItemType.Image)
                        item.atlas = pkg._items.Find(a => a.type == PackageItemType.Atlas && a.id == (string)item.xml.Attribute("atlas"));
                _packages.Add(pkg);
            }
            _byPath[path] = pkg;
            return pkg;
        }

        public static UIPackage GetByName(string name)
        {
            return _packages.Find(p => p.name == name);
        }

        public static void RemovePackage(string packageIdOrName)
        {
            var pkg = _packages.Find(p => p.id == packageIdOrName || p.name == packageIdOrName);
            if (pkg == null)
                throw new ArgumentException("FairyGUI: invalid package name or id: " + packageIdOrName);
            // Only the registration is dropped here and textures already built stay loaded,
            // whereas FairyGUI's RemovePackage also disposes the package and unloads its
            // resources.
            _packages.Remove(pkg);
            foreach (var path in new List<string>(_byPath.Keys))
                if (_byPath[path] == pkg)
                    _byPath.Remove(path);
        }

        public static string GetItemURL(string pkgName, string resName)
        {
            var pkg = GetByName(pkgName);
            var item = pkg == null ? null : pkg._items.Find(i => i.name == resName);
            return item == null ? null : "ui://" + pkg.id + item.id;
        }

        public static GObject CreateObject(string pkgName, string resName)
        {
            var pkg = GetByName(pkgName);
            // Only component items are built and the root is always a plain GComponent, whereas
            // FairyGUI's CreateObject also builds image and other items and gives a button
            // component as a GButton.
            var item = pkg == null ? null : pkg._items.Find(i => i.name == resName && i.type == PackageItemType.Component);
            if (item == null)
                return null;
            var com = new GComponent { name = item.name };
            pkg.BuildChildren(com, item.xml);
            return com;
        }

        public List<PackageItem> GetItems()
        {
            return _items;
        }

        void BuildChildren(GComponent com, XElement xml)
        {
            foreach (var e in xml.Elements())
            {
                GObject child;
                switch (e.Name.LocalName)
                {
                    case "component": child = new GComponent(); break;
                    case "button": child = new GButton(); break;
                    case "progress": child = new GProgressBar(); break;
                    case "text": child = new GTextField(); break;
                    case "graph": child = new GGraph(); break;
                    case "image": child = new GImage(); break;
                    case "loader": child = UIObjectFactory.NewLoader(); break;
                    default: throw new InvalidDataException("FairyGUI: unknown child type " + e.Name + " in package " + name);
                }
                child.name = (string)e.Attribute("name");
                com.AddChild(child);
                if (child is GComponent)
                    BuildChildren((GComponent)child, e);
                else if (child is GImage && e.Attribute("src") != null)
                    ((GImage)child).texture = GetTexture(_items.Find(i => i.name == (string)e.Attribute("src")));
                else if (child is GLoader && e.Attribute("url") != null)
                    ((GLoader)child).url = (string)e.Attribute("url");
            }
        }

        // The texture of an image item, loading its atlas the first time through the package's load
        // function (or Resources); null when the item or its atlas is missing.
        NTexture GetTexture(PackageItem image)
        {
            var atlas = image == null ? null : image.atlas;
            if (atlas == null)
                return null;
            if (atlas.texture == null)
            {
                string ext = Path.GetExtension(atlas.file);
                string file = atlas.file.Substring(0, atlas.file.Length - ext.Length);
                DestroyMethod dm;
                // The destroy method that the load function reports is ignored here, whereas
                // FairyGUI keeps it to decide how the atlas texture is released.
                object tex = _loadFunc != null ? _loadFunc(file, ext, typeof(Texture), out dm) : Resources.Load(file, typeof(Texture2D));
                if (!(tex is Texture2D))
                {
                    Debug.LogError("FairyGUI: atlas not found: " + atlas.file);
                    return null;
                }
                atlas.texture = new NTexture((Texture2D)tex);
            }
            return atlas.texture;
        }

        internal static NTexture GetTextureByURL(string url)
        {
            foreach (var pkg in _packages)
                foreach (var item in pkg._items)
                    if (item.type == PackageItemType.Image && url == "ui://" + pkg.id + item.id)
                        return pkg.GetTexture(item);
            return null;
        }
    }
}
