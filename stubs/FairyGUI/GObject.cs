// Stand-in for FairyGUI's display tree: GObject and the kinds the game uses (GComponent, GButton,
// GProgressBar, GTextField, GGraph, GImage, GLoader, GRoot) and the click EventListener. Nothing is drawn.
using System.Collections.Generic;
using UnityEngine;

namespace FairyGUI
{
    /// <summary>
    /// A parent-child tree of plain objects: AddChild first detaches the child from its old parent,
    /// and Dispose on a component disposes each child before detaching itself.
    /// GGraph.SetNativeObject does nothing here, where FairyGUI shows the given display object.
    /// GRoot.inst is a fixed 720 by 1280, where FairyGUI sizes it to the screen.
    /// </summary>
    public delegate void EventCallback0();

    public class EventListener
    {
        EventCallback0 _callback0;

        public void Add(EventCallback0 callback)
        {
            _callback0 += callback;
        }

        public void Remove(EventCallback0 callback)
        {
            _callback0 -= callback;
        }

        public void Call()
        {
            if (_callback0 != null)
                _callback0();
        }
    }

    public class GObject
    {
        EventListener _onClick;

        public string name;
        public bool visible = true;
        public Vector2 scale = new Vector2(1, 1);
        public float width;
        public float height;
        public GComponent parent { get; internal set; }
        public bool isDisposed { get; private set; }

        public EventListener onClick
        {
            get { return _onClick ?? (_onClick = new EventListener()); }
        }

        public GComponent asCom { get { return this as GComponent; } }
        public GButton asButton { get { return this as GButton; } }
        public GTextField asTextField { get { return this as GTextField; } }
        public GProgressBar asProgress { get { return this as GProgressBar; } }
        public GGraph asGraph { get { return this as GGraph; } }

        public void MakeFullScreen()
        {
            width = GRoot.inst.width;
            height = GRoot.inst.height;
        }

        public void RemoveFromParent()
        {
            if (parent != null)
                parent.RemoveChild(this);
        }

        public virtual void Dispose()
        {
            RemoveFromParent();
            isDisposed = true;
        }
    }

    public class GComponent : GObject
    {
        readonly List<GObject> _children = new List<GObject>();

        public GObject AddChild(GObject child)
        {
            child.RemoveFromParent();
            _children.Add(child);
            child.parent = this;
            return child;
        }

        public void RemoveChild(GObject child)
        {
            if (_children.Remove(child))
                child.parent = null;
        }

        public GObject GetChild(string name)
        {
            return _children.Find(c => c.name == name);
        }

        public override void Dispose()
        {
            foreach (var child in _children.ToArray())
                child.Dispose();
            base.Dispose();
        }
    }

    public class GButton : GComponent
    {
        public string title;
    }

    public class GProgressBar : GComponent
    {
        public double value;
    }

    public class GTextField : GObject
    {
        public string text;
    }

    public class GGraph : GObject
    {
        public void SetNativeObject(DisplayObject obj)
        {
        }
    }

    public class GImage : GObject
    {
        public NTexture texture;
    }

    /// <summary>
    /// Shows a package image ("ui://" url) or an external texture. An external url goes through
    /// LoadExternal, which subclasses (the factory's loader extension) override.
    /// </summary>
    public class GLoader : GObject
    {
        string _url;

        public NTexture texture { get; private set; }

        public string url
        {
            get { return _url; }
            set
            {
                _url = value;
                texture = null;
                if (string.IsNullOrEmpty(value))
                    return;
                if (value.StartsWith("ui://"))
                    texture = UIPackage.GetTextureByURL(value);
                else
                    LoadExternal();
            }
        }

        protected virtual void LoadExternal()
        {
            var tex = Resources.Load(url, typeof(Texture2D)) as Texture2D;
            if (tex != null)
                onExternalLoadSuccess(new NTexture(tex));
            else
                onExternalLoadFailed();
        }

        public void onExternalLoadSuccess(NTexture texture)
        {
            this.texture = texture;
        }

        public void onExternalLoadFailed()
        {
            texture = null;
        }
    }

    public class GRoot : GComponent
    {
        static GRoot _inst;

        public static GRoot inst
        {
            get { return _inst ?? (_inst = new GRoot { name = "GRoot", width = 720, height = 1280 }); }
        }
    }
}
