/*
 * Extension helpers for Unity hierarchy objects. They read and write positions, rotation and
 * scale, search a subtree by node name, and create child nodes that are parented and then reset
 * through AttachTo and Reset. They also drive the first UI Text, Slider or Animator under an
 * object, swap an Image sprite through an asynchronous ResourceManager load, and push a layer down
 * a whole subtree. The Get methods read world positions while the Set and Scale methods write
 * local values, so the two agree only when the object has no parent or its parent has an identity
 * transform.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityFS;
using UnityFS.Utils;
using Object = UnityEngine.Object;

namespace Sylania
{
    public static class TransformExtensions
    {
        #region Get

        /// <summary>
        /// Reads world-space coordinates. Passing the results to SetPosition writes them as local
        /// values, which moves the object if its parent is offset, rotated or scaled.
        /// </summary>
        public static void GetPosition(this Transform transform, out float x, out float y, out float z)
        {
            var position = transform.position;
            x = position.x;
            y = position.y;
            z = position.z;
        }

        public static void GetPositionXZ(this Transform transform, out float x, out float z)
        {
            var position = transform.position;
            x = position.x;
            z = position.z;
        }

        #endregion

        #region Set

        /// <summary>
        /// Writes local coordinates and forces y to 0, dropping any existing height. For example,
        /// (3, 7) gives a localPosition of (3, 0, 7).
        /// </summary>
        public static void SetPositionXZ(this GameObject gameObject, float x, float z)
        {
            gameObject.transform.localPosition = new Vector3(x, 0f, z);
        }

        public static void SetPositionXZ(this Transform transform, float x, float z)
        {
            transform.localPosition = new Vector3(x, 0f, z);
        }

        public static void SetPosition(this GameObject gameObject, float x, float y, float z)
        {
            gameObject.transform.localPosition = new Vector3(x, y, z);
        }

        public static void SetPosition(this Transform transform, float x, float y, float z)
        {
            transform.localPosition = new Vector3(x, y, z);
        }

        /// <summary>
        /// Replaces the whole local rotation, so any existing x and z rotation is lost. The angle
        /// is in degrees.
        /// </summary>
        public static void SetRotationY(this Transform transform, float y)
        {
            transform.localRotation = Quaternion.Euler(0f, y, 0f);
        }

        public static void SetRotationZ(this Transform transform, float z)
        {
            transform.localRotation = Quaternion.Euler(0f, 0f, z);
        }

        /// <summary>
        /// 求和另一个Transform的2D距离
        /// </summary>
        /// <param name="self"></param>
        /// <param name="other"></param>
        /// <returns></returns>
        public static float DistanceXZ(this Transform self, Transform other)
        {
            // Uses world positions and zeroes y before taking the length, so height differences
            // are ignored. For example, (0, 5, 0) and (3, 0, 4) differ by (-3, 5, -4), which
            // flattens to (-3, 0, -4) and gives 5.
            var direction = self.position - other.position;
            direction.y = 0;
            return direction.magnitude;
        }

        #endregion

        #region Find

        public static Transform FindTransform(this GameObject gameObject, string name)
        {
            return gameObject.transform.FindTransform(name);
        }

        /// <summary>
        /// Depth-first, pre-order search. The component's own object is checked first, then each
        /// child in sibling order, and each child's whole subtree is searched before the next
        /// sibling. A null or empty name returns this transform. Returns null when nothing matches,
        /// and the first match in that order wins among duplicate names.
        /// </summary>
        public static Transform FindTransform(this Component com, string name)
        {
            if (String.IsNullOrEmpty(name) || com.name == name)
            {
                return com.transform;
            }
            var trs = com.transform;
            var count = trs.childCount;
            for (var i = 0; i < count; ++i)
            {
                var tn = trs.GetChild(i);
                if (tn != null)
                {
                    if (tn.name == name) return tn;
                    var recurseTn = FindTransform(tn, name);
                    if (recurseTn != null) return recurseTn;
                }
            }
            return null;
        }
        /// <summary>
        /// 查找节点，多个节点名用逗号分隔
        /// </summary>
        /// <param name="component"></param>
        /// <param name="nodesString"></param>
        /// <returns></returns>
        public static Transform FindAny(this Component component, string nodesString)
        {
            var trs = component.transform;
            // The own-name shortcut compares the whole unsplit string. A node literally named
            // "a,b" is therefore found only if it is this transform.
            if (trs == null || String.IsNullOrEmpty(nodesString) || trs.name == nodesString)
            {
                return trs;
            }
            // Names are tried in the given order, and each is searched through the whole subtree.
            // So "a,b" returns a deep "a" even if "b" is a direct child. Entries are not trimmed,
            // so "a, b" looks for " b". An empty entry, as in "a,,b", returns this transform when
            // the names before it are not found.
            if (nodesString.Contains(","))
            {
                var nodes = nodesString.Split(',');
                for (int i = 0, size = nodes.Length; i < size; i++)
                {
                    var t = trs.FindTransform(nodes[i]);
                    if (t != null)
                    {
                        return t;
                    }
                }
                return null;
            }
            return trs.FindTransform(nodesString);
        }
        #endregion

        #region HierarchyExtensions

        /// <summary>
        /// 创建一个GameObject的节点，并且关联到它
        /// </summary>
        /// <param name="self"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static Transform CreateChild(this Component self, string name)
        {
            // The new object starts at the scene root. AttachTo then parents it and resets its
            // local position, rotation and scale.
            var child = new GameObject(name);
            child.transform.AttachTo(self.transform);
            return child.transform;
        }

        /// <summary>
        /// 创建一个GameObject的节点，并且关联到它
        /// </summary>
        /// <param name="self"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        public static GameObject CreateChild(this GameObject self, string name)
        {
            var go = new GameObject(name);
            // A missing or destroyed self leaves the child at the scene root, still reset by
            // AttachTo.
            go.transform.AttachTo(self ? self.transform : null);
            return go;
        }

        public static GameObject CreateChildFromAsset(this GameObject self, string name,string assetPath, Action<GameObject> onLoaded)
        {
            // The child is returned at once, before the prefab load finishes. onLoaded receives
            // this same child when the PrefabLoader.Load operation completes, and any exception it
            // throws is logged instead of reaching the loader.
            var go = self.CreateChild(name);
            PrefabLoader.Load(go, assetPath)
                .completed += (loader) =>
                {
                    try
                    {
                        if(onLoaded != null)
                        {
                            onLoaded(go);
                        }
                    }
                    catch(Exception ex)
                    {
                        Debug.LogError(ex);
                    }
                };
            return go;
        }
        /// <summary>
        /// 创建一个GameObject的节点，并且关联到它
        /// </summary>
        public static Transform CreateRectChild(this Component self, string name)
        {
            var child = new GameObject(name).transform;
            // The RectTransform is added before AttachTo, so the Reset inside AttachTo sees it and
            // stretches the child over its parent. It replaces the plain Transform, so child is
            // pointed at it.
            child = child.AddComponent<RectTransform>();
            child.AttachTo(self.transform);
            return child;
        }

        /// <summary>
        /// 创建一个GameObject的节点，并且关联到它
        /// </summary>
        public static GameObject CreateRectChild(this GameObject self, string name)
        {
            var go = new GameObject(name);
            // Same order as the Component overload, so the reset stretches the new rect over its
            // parent. A missing self leaves it at the root with default anchors reset.
            go.AddComponent<RectTransform>();
            go.transform.AttachTo(self ? self.transform : null);
            return go;
        }

        public static void Reset(this Component component)
        {
            component.gameObject.Reset();
        }

        /// <summary>
        /// Sets local position to zero, scale to one and rotation to identity. For a RectTransform
        /// it also anchors the corners to the parent's corners with zero offsets and a centered
        /// pivot, so the rect exactly fills its parent. The Component overload above resets that
        /// component's whole object transform.
        /// </summary>
        public static void Reset(this GameObject gameObject)
        {
            var trs = gameObject.transform;
            trs.localPosition = Vector3.zero;
            trs.localScale = Vector3.one;
            trs.localRotation = Quaternion.identity;
            var rfTrs = trs as RectTransform;
            if (rfTrs)
            {
                rfTrs.anchorMax = Vector2.one;
                rfTrs.anchorMin = Vector2.zero;
                rfTrs.offsetMax = Vector2.zero;
                rfTrs.offsetMin = Vector2.zero;
                rfTrs.pivot = Vector2.one * 0.5f;
            }
        }

        #endregion

        #region Unity

        /// <summary>
        /// 组件按比例缩放
        /// </summary>
        /// <param name="component"></param>
        /// <param name="uniScale"></param>
        public static void ScaleTo(this Component component, float uniScale)
        {
            component.transform.localScale = new Vector3(uniScale, uniScale, uniScale);
        }

        public static void ScaleTo(this GameObject gameObject, float uniScale)
        {
            gameObject.transform.localScale = new Vector3(uniScale, uniScale, uniScale);
        }
        public static void SetText(this GameObject gameObject, int value)
        {
            // Only the first Text found on the object or its active descendants is changed. If
            // none is found the call does nothing. The number is formatted by
            // StringUtils.GetDigitString. SetStringText, SetColor and SetTextFontSize use the same
            // first-match rule.
            var uiText = gameObject.GetComponentInChildren<Text>();
            if (uiText != null)
            {
                uiText.text = StringUtils.GetDigitString(value);
            }
        }
        public static void SetStringText(this GameObject gameObject, string value)
        {
            var uiText = gameObject.GetComponentInChildren<Text>();
            if (uiText != null)
            {
                uiText.text = value;
            }
        }

        public static void SetColor(this GameObject gameObject, Color c)
        {
            var uiText = gameObject.GetComponentInChildren<Text>();
            if (uiText != null)
            {
                uiText.color = c;
            }
        }

        public static void SetTextFontSize(this GameObject gameObject, int fontSize)
        {
            var uiText = gameObject.GetComponentInChildren<Text>();
            if (uiText != null)
            {
                uiText.fontSize = fontSize;
            }
        }
        public static void SetSliderValue(this GameObject gameObject, float value)
        {
            // Like the text helpers, only the first active Slider in the subtree is set. Slider
            // clamps the value to its own min and max.
            var uiSlider = gameObject.GetComponentInChildren<Slider>();
            if (uiSlider != null)
            {
                uiSlider.value = value;
            }
        }

        /// <summary>
        /// 播放动画
        /// </summary>
        /// <param name="gameObject"></param>
        /// <param name="stateName"></param>
        /// <param name="layer"></param>
        public static void Play(this GameObject gameObject, string stateName, int layer)
        {
            // Only the first active Animator in the subtree plays. The layer is passed straight
            // through to Animator.Play.
            var anim = gameObject.GetComponentInChildren<Animator>();
            if (anim != null)
            {
                anim.Play(stateName, layer);
            }
        }

        /// <summary>
        /// 播放动画
        /// </summary>
        /// <param name="gameObject"></param>
        /// <param name="stateIndex"></param>
        /// <param name="layer"></param>
        public static void Play(this GameObject gameObject, int stateIndex, int layer)
        {
            // The state name comes from ObjectCaches by index. A null result skips playback before
            // any Animator is looked up.
            var stateName = ObjectCaches.GetSharedObject<string>(stateIndex);
            if (stateName != null)
            {
                var anim = gameObject.GetComponentInChildren<Animator>();
                if (anim != null)
                {
                    anim.Play(stateName, layer);
                }
            }
        }
        /// <summary>
        /// 播放动画
        /// </summary>
        /// <param name="gameObject"></param>
        /// <param name="stateIndex"></param>
        /// <param name="layer"></param>
        public static void PlayAnimations(this GameObject gameObject, int stateIndex, int layer)
        {
            var stateName = ObjectCaches.GetSharedObject<string>(stateIndex);
            if (stateName != null)
            {
                // Unlike Play, this cross-fades every active legacy Animation component in the
                // subtree, not just the first. With none found the loop does nothing.
                var anims = gameObject.GetComponentsInChildren<Animation>();
                for (int i = 0, size = anims.Length; i < size; i++)
                {
                    anims[i].CrossFade(stateName);
                }
            }
        }
        /// <summary>
        /// 改变Sprite
        /// </summary>
        /// <param name="gameObject"></param>
        /// <param name="assetPath"></param>
        public static bool SetSprite(this GameObject gameObject, string assetPath,Action callback)
        {
            // Returns true once the load has started, not when the sprite is set. Returns false
            // for a null path or when the object itself has no Image; children are not searched,
            // unlike the text helpers. With false the callback never runs.
            if (assetPath != null)
            {
                var img = gameObject.GetComponent<Image>();
                if (img != null)
                {
                    // The sprite is set and callback runs when the load completes.
                    ResourceManager.LoadAsset(assetPath, typeof(Sprite)).completed += (asset) =>
                    {
                        // The Image may be destroyed before the load completes. Unity's bool check
                        // then skips the assignment, yet the callback still runs. An asset that is
                        // not a Sprite sets sprite to null.
                        if (img)
                        {
                            img.sprite = asset.GetObject() as Sprite;
                        }
                        callback?.Invoke();
                    };
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// This overload and the two below it forward to the GameObject version. Those two pass a
        /// null callback, which the completion handler skips through the null-conditional call.
        /// </summary>
        public static bool SetSprite(this Component component, string assetPath,Action callback)
        {
            return component.gameObject.SetSprite(assetPath,callback);
        }

        public static bool SetSprite(this GameObject gameObject, string assetPath)
        {
            return gameObject.SetSprite(assetPath, null);
        }

        public static bool SetSprite(this Component component, string assetPath)
        {
            return component.gameObject.SetSprite(assetPath, null);
        }
        /// <summary>
        /// 激活物体，同时根据开关激活物体下的粒子系统
        /// </summary>
        /// <param name="gameObject"></param>
        /// <param name="bActive"></param>
        /// <param name="bParticleSystems"></param>
        /// <returns></returns>
        public static bool SetActiveEx(this GameObject gameObject, bool bActive, bool bParticleSystems)
        {
            // Returns false for a destroyed object or when bParticleSystems is false. Otherwise it
            // returns true only if at least one particle system was played or stopped.
            if (!gameObject) return false;
            // When hiding, the particle systems are collected before SetActive(false), as
            // GetComponentsInChildren skips inactive objects.
            var pss = bParticleSystems && !bActive ? gameObject.GetComponentsInChildren<ParticleSystem>() : null;
            gameObject.SetActive(bActive);
            if (bParticleSystems)
            {
                // When showing, the systems are collected after activation so they can be found.
                // For example, hiding an object with three systems collects all three first, stops
                // and clears each, and returns true.
                if (pss == null) pss = gameObject.GetComponentsInChildren<ParticleSystem>();
                var len = pss.Length;
                if (bActive)
                {
                    for (var i = 0; i < len; i++)
                    {
                        pss[i].Play();
                    }
                }
                else
                {
                    for (var i = 0; i < len; i++)
                    {
                        // true also stops child systems. StopEmittingAndClear removes live
                        // particles immediately instead of letting them fade out.
                        pss[i].Stop(true, ParticleSystemStopBehavior.StopEmittingAndClear);
                    }
                }
                return len != 0;
            }
            return false;
        }
        #endregion

        #region Layer

        /// <summary>
        /// 获取指定Layer的节点
        /// </summary>
        /// <param name="com"></param>
        /// <param name="layer"></param>
        /// <returns></returns>
        public static Transform FindTransformWithLayerInParents(this Component com, int layer)
        {
            // Walks upward starting with this component's own object and returns the nearest
            // transform, self included, whose layer equals layer. Returns null after passing the
            // root. Recursion depth equals the depth of the hierarchy.
            if (com.IsLayer(layer)) return com.transform;
            var parent = com.transform.parent;
            return parent != null ? FindTransformWithLayerInParents(parent, layer) : null;
        }


        /// <summary>
        /// 获取父节点
        /// </summary>
        public static Transform GetParent(this Component com)
        {
            return com.transform.parent;
        }

        /// <summary>
        /// 获取物体的Layer
        /// </summary>
        /// <param name="com"></param>
        /// <returns></returns>
        public static int GetLayer(this Component com)
        {
            return com.gameObject.layer;
        }

        /// <summary>
        /// 判断物体的Layer是否指定层
        /// </summary>
        /// <param name="com"></param>
        /// <param name="layer"></param>
        /// <returns></returns>
        public static bool IsLayer(this Component com, int layer)
        {
            return com.gameObject.layer == layer;
        }

        /// <summary>
        /// 设置物体的Layer
        /// </summary>
        /// <param name="gameObject"></param>
        /// <param name="layer"></param>
        public static void SetLayer(this GameObject gameObject, int layer)
        {
            // Recurses through transform children, not component lookups. Inactive children get
            // the new layer too, and the whole subtree is rewritten.
            gameObject.layer = layer;
            var trs = gameObject.transform;
            for (int i = 0, count = trs.childCount; i < count; i++)
            {
                var child = trs.GetChild(i);
                SetLayer(child.gameObject, layer);
            }
        }

        #endregion

        #region Component
        /// <summary>
        /// 添加组件
        /// </summary>
        public static T AddComponent<T>(this Component self) where T : Component
        {
            // Forwards to the owning GameObject, so the new component lands on the same object as
            // self.
            return self.gameObject.AddComponent<T>();
        }

        public static Component AddComponent(this Component self, Type type)
        {
            return self.gameObject.AddComponent(type);
        }
        /// <summary>
        /// 查找子结点组件
        /// </summary>
        public static Component FindComponent(this Component self, string childName, Type comType)
        {
            // Uses the depth-first name search, so a null or empty childName looks only on self's
            // own object. Returns null when no node matches or the matched node lacks comType.
            var trs = self.FindTransform(childName);
            return trs != null ? trs.GetComponent(comType) : null;
        }

        #endregion

        #region Visible

        /// <summary>
        /// 设置是否显示
        /// </summary>
        /// <param name="gameObject"></param>
        /// <param name="bVisible"></param>
        public static void SetVisible(this GameObject gameObject, bool bVisible)
        {
            // Only each Renderer's enabled flag changes; the objects stay active and their scripts
            // keep running. Renderers on inactive children are not returned by
            // GetComponentsInChildren's default, so they keep their old flag.
            var renders = gameObject.GetComponentsInChildren<Renderer>();
            for (int i = 0, len = renders.Length; i < len; i++)
            {
                renders[i].enabled = bVisible;
            }
        }

        public static void SetVisible(this Component self, bool bVisible)
        {
            self.gameObject.SetVisible(bVisible);
        }

        #endregion

        #region SetActive

        /// <summary>
        /// 设置物体是否激活
        /// </summary>
        public static void SetActive(this Component self, bool bActive)
        {
            self.gameObject.SetActive(bActive);
        }

        #endregion

        #region SetParent

        /// <summary>
        /// 宿主的关联自身，并把坐标系重置
        /// </summary>
        public static void AttachTo(this Component self, Component parent)
        {
            // SetParent keeps the world position, but Reset then overwrites local position,
            // rotation and scale, so the child sits exactly on the parent's origin. A null parent
            // moves it to the scene root, still reset.
            var trs = self.transform;
            trs.SetParent(parent != null ? parent.transform : null);
            trs.Reset();
        }
        /// <summary>
        /// 宿主的关联自身，并把坐标系重置
        /// </summary>
        public static void AttachTo(this Component self, GameObject parent)
        {
            var trs = self.transform;
            trs.SetParent(parent != null ? parent.transform : null);
            trs.Reset();
        }

        /// <summary>
        /// 宿主的关联自身，并把坐标系重置
        /// </summary>
        public static void AttachTo(this GameObject self, Component parent)
        {
            // Routes through the Component overload with the parent's transform, or with null for
            // a missing parent, so the reset still happens.
            self.transform.AttachTo(parent != null ? parent.transform : null);
        }

        /// <summary>
        /// 宿主的关联自身，并把坐标系重置
        /// </summary>
        public static void AttachTo(this GameObject self, GameObject parent)
        {
            self.transform.AttachTo(parent != null ? parent.transform : null);
        }

        /// <summary>
        /// 设置第一个gameobject的父组件
        /// </summary>
        public static void SetParent(this GameObject self, Component parent)
        {
            // Unlike AttachTo, nothing is reset here, and a missing parent is a no-op rather than
            // a move to the root. SetParent keeps the world position by default, so the local
            // values change to compensate.
            if (!self || !parent)
            {
                return;
            }
            self.transform.SetParent(parent != null ? parent.transform : null);
        }

        /// <summary>
        /// 设置第一个gameobject的父组件
        /// </summary>
        public static void SetParent(this GameObject self, GameObject parent)
        {
            if (!self || !parent)
            {
                return;
            }
            self.transform.SetParent(parent != null ? parent.transform : null);
        }

        #endregion

    }
}
