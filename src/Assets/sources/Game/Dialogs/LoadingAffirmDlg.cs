/*
 * Builds a full-screen confirmation panel from the loadingInnerUI package, shows a message taken
 * from a parameter dictionary, and runs an optional callback when its confirm button is clicked.
 * init must run first to create the panel and find its two children. show then copies "info" and
 * "affirmCallback" out of the dictionary, writes the text and hooks the button. A click runs the
 * callback and then hide(true), which unhooks the button and disposes the panel, so showing again
 * needs a fresh init.
 */
using System;
using System.Collections.Generic;
using FairyGUI;
using UnityEngine;

namespace Assets.sources.Game.Dialogs
{
    public class LoadingAffirmDlg
    {
        private GComponent _uiPanel;
        public GTextField tfIntroduce;
        public GComponent btnAffirm;

        private string _record;
        private Action _affirmCallBack;

        public void init()
        {
            _uiPanel = UIPackage.CreateObject("loadingInnerUI", "affirmTips").asCom;
            if (_uiPanel != null)
            {
                tfIntroduce = (GTextField)_uiPanel.GetChild("tfIntroduce");
                btnAffirm = (GComponent)_uiPanel.GetChild("btnAffirm");
            }
        }

        /// <summary>
        /// A null dictionary keeps the message and callback from the previous show. A dictionary
        /// that lacks a key clears that value to empty text or to no callback. A value of the wrong
        /// type under either key makes the cast throw InvalidCastException.
        /// </summary>
        public void show(Dictionary<string, object> paramDict, GComponent parent = null)
        {
            if (paramDict != null)
            {
                if (paramDict.ContainsKey("info"))
                    _record = (string)paramDict["info"];
                else
                    _record = string.Empty;

                if (paramDict.ContainsKey("affirmCallback"))
                    _affirmCallBack = (Action)paramDict["affirmCallback"];
                else
                    _affirmCallBack = null;
            }

            initView();

            if (_uiPanel != null)
            {
                _uiPanel.MakeFullScreen();

                if (parent != null)
                    parent.AddChild(_uiPanel);
            }

            if (btnAffirm != null)
            {
                // Each show adds the handler and hide removes it again, so every show should be
                // followed by exactly one hide.
                btnAffirm.onClick.Add(onAffirm);
            }
        }

        /// <summary>
        /// With destroy false the panel is only detached and can be added again; with true it is
        /// disposed and the field cleared.
        /// </summary>
        public void hide(bool destroy = true)
        {
            if (btnAffirm != null)
            {
                btnAffirm.onClick.Remove(onAffirm);
            }

            if (_uiPanel != null)
            {
                _uiPanel.RemoveFromParent();
                if (destroy)
                {
                    _uiPanel.Dispose();
                    _uiPanel = null;
                }
            }
        }

        private void initView()
        {
            if (tfIntroduce != null)
            {
                tfIntroduce.text = _record;
            }
        }

        /// <summary>
        /// The callback runs while the panel still exists, before it is disposed.
        /// </summary>
        private void onAffirm()
        {
            if (_affirmCallBack != null)
                _affirmCallBack();

            hide(true);
        }

    }
}
