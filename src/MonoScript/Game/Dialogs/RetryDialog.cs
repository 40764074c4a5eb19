/*
 * Keeps one static retry panel, built lazily from forceupdateUI. It shows a message and button
 * text, attaches to the loading dialog's UI root, and calls a stored callback on click. hide only
 * detaches the panel so it can be shown again; destroy disposes it, and the next show builds a new
 * one.
 */
using System;
using FairyGUI;
using Assets.sources.Game.Loading;

namespace MonoScript.Game.Dialogs
{
    public class RetryDialog
    {
        private static GComponent _uiPanel;
        private static Action _cb;
        private static GButton appBtn;
        private static GTextField labTitle;
        private static void initDialog()
        {
            // Built only once, so later shows reuse the panel and the click handler is added once.
            if (_uiPanel != null)
                return;

            UIPackage.AddPackage("innerui/forceupdateUI");
            _uiPanel = UIPackage.CreateObject("forceupdateUI", "main").asCom;

            if (_uiPanel != null)
            {
                appBtn = _uiPanel.GetChild("btnApply").asButton;
                appBtn.onClick.Add(onClickApply);
                labTitle = _uiPanel.GetChild("title").asTextField;
            }
        }

        public static void show(string text = "", string btnText="重试", Action cb = null)
        {
            // The callback is replaced on every show, null included.
            _cb = cb;
            initDialog();
            if (_uiPanel != null)
            {
                labTitle.text = text;
                appBtn.title = btnText;

                // The panel is attached only when GameLoading has a loading dialog with a UI root;
                // otherwise the text is set but nothing appears.
                var dialog = GameLoading.getLoadDialog();
                if (dialog != null && _uiPanel != null && dialog.getUIRoot() != null)
                {
                    dialog.getUIRoot().AddChild(_uiPanel);
                }
            }
        }

        public static void hide()
        {
            if(_uiPanel != null)
            {
                _uiPanel.RemoveFromParent();
            }
        }
        private static void onClickApply()
        {
            // The panel is detached before the callback runs, so the callback can call show again
            // to put it back.
            hide();
            if (_cb != null)
            {
                _cb();
            }
        }

        public static void destroy() {
            if (_uiPanel != null) {
                _uiPanel.Dispose();
                _uiPanel = null;
            }
        }
    }
}
