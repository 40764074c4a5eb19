/*
 * Drives the loading screen as a MonoBehaviour. On Start it reads whether loading is simple, binds
 * the named children of its UIPanel and empties the progress bar. It then either hides the
 * decorative graphs and backgrounds or fills two graph holders with prefab instances scaled to the
 * screen. Other code moves the bar with setProgress, sets the download label, and uses getUIRoot
 * as a parent for extra panels. hide(true) destroys both prefab instances together with this
 * GameObject.
 */
using Assets.sources.Game.Loading;
using FairyGUI;
using UnityEngine.UI;
using UnityEngine;

namespace Assets.sources.Game.Dialogs
{
    public class LoadingDialog : MonoBehaviour
    {
        private GComponent prog_load;
        private GComponent loadbkg;
        public GTextField lab_downinfo;
        public GTextField lab_version;
        public GGraph gpUpper;
        public GGraph gpLower;
        private GLoader icon;

        public GameObject loading_cloud_pref;
        public GameObject loading_pref;
        private GameObject loading_obj;
        private GameObject loading_cloud_obj;

        /// <summary>
        /// Read once in Start from GameLoading; when true, no prefab instances are created.
        /// </summary>
        private bool simpleLoading;
        private GComponent _root;
        private void Start()
        {
            simpleLoading = GameLoading.isSimpleLoad();
            init();
        }

        public void hide(bool bDestroy = true)
        {
            this.gameObject.SetActive(false);
            if (bDestroy)
            {
                Destroy(loading_obj);
                Destroy(loading_cloud_obj);
                Destroy(this.gameObject);
            }
        }

        /// <summary>
        /// Stays null until Start has run init.
        /// </summary>
        public GComponent getUIRoot() {
            return this._root;
        }

        /// <summary>
        /// Requires a UIPanel component on the same GameObject, because panel.ui is read without a
        /// check. A child that is not found by name comes back null. The progress, label and icon
        /// code checks for that, but initSpineAni uses gpUpper and gpLower directly.
        /// </summary>
        private void init()
        {
            UIPanel panel = GetComponent<UIPanel>();
            _root = panel.ui;

            prog_load = (GComponent)panel.ui.GetChild("prog_load");
            gpUpper = (GGraph)panel.ui.GetChild("gpUpper");
            gpLower = (GGraph)panel.ui.GetChild("gpLower");
            lab_version = (GTextField)panel.ui.GetChild("lab_version");
            prog_load = (GComponent)panel.ui.GetChild("prog_load");
            lab_downinfo = (GTextField)panel.ui.GetChild("lab_downinfo");
            loadbkg = (GComponent)panel.ui.GetChild("n6");
            icon = (GLoader)panel.ui.GetChild("icon");

            if (icon != null)
            {
                // The icon is switched to another logo from loadingInnerUI for one specific
                // application identifier only; every other build keeps the icon from the UI
                // package.
                string package = Application.identifier;

                if (package == "com.rensavo.wzzhs")
                {
                    icon.url = UIPackage.GetItemURL("loadingInnerUI", "logo_04");
                }
            }
            // Starts the bar empty; setProgress takes a fraction from 0 to 1.
            setProgress(0);

            this.initSpineAni();
        }

        private void initSpineAni()
        {
            // Simple mode hides both animation holders and two background pieces and returns
            // early, so loading_obj and loading_cloud_obj stay null.
            if (simpleLoading)
            {
                gpUpper.visible = false;
                gpLower.visible = false;

                if (loadbkg != null)
                {
                    loadbkg.visible = false;
                }

                GImage bg = (GImage)this._root.GetChild("n11");
                if (bg != null) {
                    bg.visible = false;
                }
                
                return;
            }

            if (null != loading_cloud_pref)
            {
                loading_cloud_obj = Instantiate(loading_cloud_pref);
                if (null != loading_cloud_obj)
                {
                    loading_cloud_obj.transform.localScale = new Vector3(100, 100, 100);
                    // Wrapping the instance in a GoWrapper lets the graph hold a plain GameObject
                    // as its native content inside the UI.
                    var gowrapper_cloud = new GoWrapper(loading_cloud_obj);

                    gpUpper.asGraph.SetNativeObject(gowrapper_cloud);
                }
            }

            if (null != loading_pref)
            {
                loading_obj = Instantiate(loading_pref);
                if (null != loading_obj)
                {
                    loading_obj.transform.localScale = new Vector3(100, 100, 100);
                    var gowrapper = new GoWrapper(loading_obj);

                    gpLower.asGraph.SetNativeObject(gowrapper);
                }
            }


            // The holders scale with root width over 720, so a 1080-wide root gives 1.5. When
            // width over height falls below 0.75, the scale is fixed at 1/0.75, about 1.333,
            // instead. For example, 720 by 1280 has a ratio of 0.5625, so it gets 1.333 rather
            // than 1.
            var screenScale = GRoot.inst.width / 720f;
            var screenHvalue = GRoot.inst.width / GRoot.inst.height;
            var minHValue = 0.75f;

            if (screenHvalue < minHValue)
            {
                screenScale = 1 / minHValue;
            }

            gpLower.scale = gpUpper.scale = new Vector2(screenScale, screenScale);
        }


        public void show()
        {
            this.gameObject.SetActive(true);
        }

        /// <summary>
        /// 设置当前场景进度条进度
        /// </summary>
        /// <param name="progress">[0, 1]之间的数据</param>
        public void setProgress(float progress)
        {
            if (prog_load != null)
            {
                // The fraction is multiplied by 100 before it is written, so 0.25 is stored as 25.
                prog_load.asProgress.value = progress * 100f;
            }
        }

        /// <summary>
        /// If the label is missing, only a debug message is logged.
        /// </summary>
        public void setDownloadInfoVisible(bool bVisible)
        {
            if (lab_downinfo != null)
            {
                lab_downinfo.visible = bVisible;
            }
            else
            {
                Debug.Log("loadingPanel _root.lab_downinfo is Null");
            }
        }

        public void setDownloadInfo(string downloadText)
        {
            if (lab_downinfo != null)
            {
                lab_downinfo.text = downloadText;
            }
            else
            {
                Debug.Log("loadingPanel _root.lab_downinfo is Null");
            }
        }
    }

}
