/*
 * Captures a still, blurred frame by rendering the scene camera and then the UI camera once each
 * into the same render texture. Each camera gets a Blur component configured from this object's
 * settings, switched on only for that render. The texture is created on the first capture, kept
 * for later captures, and destroyed with this object.
 */
using UnityEngine;
using System.Collections;
using System;

namespace MonoScript
{
	public class CaptureService : MonoBehaviour
	{
		public Camera sceneCamera;
		public Camera uiCamera;

		public RenderTexture _finalRT;
		public int blurIterations = 3;
		public float blurSize = 1f;

		public float sceneColorScale = 0.95f;
		public float uiColorScale = 0.85f;

		public float sampleSize = 1f;

		public RenderTexture texture { get { return _finalRT; } }

		
		private Blur GetBlur(Camera cam, float colorScale)
		{
			// Unity's == catches the editor's fake-null for a missing component, which ?? misses.
			Blur blur = cam.GetComponent<Blur>();
			if (blur == null)
			{
				blur = cam.gameObject.AddComponent<Blur>();
			}
			blur.blurIterations = this.blurIterations;
			blur.blurSize = this.blurSize;
			blur.colorScale = colorScale;
			blur.enabled= true;
			return blur;
		}

		/// <summary>
		/// The camera's enabled flag and target texture are saved and restored around the manual
		/// Render, so its normal output is unchanged. A null camera is skipped.
		/// </summary>
		void Render(Camera targetCamera, RenderTexture rt, float colorScale)
		{
			if (targetCamera != null)
			{
				var blur = GetBlur(targetCamera, colorScale);
				var camEnabled = targetCamera.enabled;
				var camRT = targetCamera.targetTexture;

				targetCamera.enabled = true;
				targetCamera.targetTexture = rt;
				targetCamera.Render();
				targetCamera.targetTexture = camRT;

				targetCamera.enabled = camEnabled;
				blur.enabled = false;
			}
		}


		[ContextMenu("Recapture")]
		public void Render(Action onFinish = null)
		{
			if (_finalRT == null)
			{
				// The size follows the scene camera at first creation and is truncated: 1920x1080
				// at sampleSize 0.5 gives 960x540. Later captures reuse it even if the camera size
				// changes.
				_finalRT = new RenderTexture((int)(sceneCamera.pixelWidth * sampleSize), (int)(sceneCamera.pixelHeight * sampleSize), 0);
				_finalRT.name = "Capture";
				_finalRT.anisoLevel = 0;
				_finalRT.filterMode = FilterMode.Point;
				_finalRT.MarkRestoreExpected();
			}
			StartCoroutine(DelayedRender(onFinish));
		}

		

		IEnumerator DelayedRender(Action onFinish)
		{
			Render(sceneCamera, _finalRT, sceneColorScale);
			Render(uiCamera, _finalRT, uiColorScale);
			if (onFinish != null)
				onFinish();
			yield return null;
		}


		void Awake()
		{
		}

		void OnDestroy()
		{
			if (_finalRT != null)
			{
				DestroyImmediate(_finalRT);
				_finalRT = null;
			}
		}


	}
}
