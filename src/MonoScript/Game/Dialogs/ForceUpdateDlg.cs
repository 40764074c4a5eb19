/*
 * Loads the forceupdateUI package, shows its main panel and opens a stored URL when the apply
 * button is clicked. showForceDlg adds the panel to the UI root. showForceDlgEx adds it to a given
 * parent and leaves it detached when that is null. The URL sits in a static field, so the latest
 * call decides which URL any panel's click opens.
 */
using FairyGUI;
using UnityEngine;

namespace MonoScript.Game.Dialogs
{
    public class ForceUpdateDlg
    {
        private static GComponent _uiPanel;
        private static string _targetUrl;

        public static void showForceDlg(string targetUrl)
        {
            _targetUrl = targetUrl;
            UIPackage.AddPackage("innerui/forceupdateUI");
            _uiPanel = UIPackage.CreateObject("forceupdateUI", "main").asCom;

            if (_uiPanel != null)
            {
                // Nothing in this class removes the panel; a click only opens the URL.
                GComponent btn = _uiPanel.GetChild("btnApply").asButton;
                btn.onClick.Add(onClickApply);
                GRoot.inst.AddChild(_uiPanel);
            }
        }

        public static void showForceDlgEx(string targetUrl, GComponent parent)
        {
            _targetUrl = targetUrl;
            UIPackage.AddPackage("innerui/forceupdateUI");
            _uiPanel = UIPackage.CreateObject("forceupdateUI", "main").asCom;

            if (_uiPanel != null)
            {
                GComponent btn = _uiPanel.GetChild("btnApply").asButton;
                btn.onClick.Add(onClickApply);

                if (parent != null)
                    parent.AddChild(_uiPanel);
            }
        }

        private static void onClickApply()
        {
            Application.OpenURL(_targetUrl);
        }
    }
}
