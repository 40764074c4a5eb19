/*
 * A camera image effect that blurs each rendered frame with a shader run in repeated two-pass
 * rounds. All instances share one static material, created by the first instance to enable
 * successfully and destroyed by OnDisable when the shared count drops to zero. Until that material
 * exists, OnRenderImage passes frames through unchanged.
 */
using UnityEngine;

namespace MonoScript
{
	[ExecuteInEditMode]
	[RequireComponent(typeof(Camera))]
	public class Blur : MonoBehaviour
	{
		private int ParameterID;
		private int ColorScaleID;

		[Range(0, 4)]
		public int blurIterations = 2;

		[Range(0, 5)]
		public float blurSize = 3.0f;

		public float colorScale = 1f;

		public Shader shader;
		private static int _ref;

		private static Material _material = null;

		private bool _counted = false;


		void Awake()
		{
			ParameterID = Shader.PropertyToID("_Parameter");
			ColorScaleID = Shader.PropertyToID("_ColorScale");
		}

		void OnEnable()
		{
			if (shader == null)
			{
				shader = Shader.Find("Hidden/ME/Fx/FastBlur");
			}

			// Unsupported hardware or a missing or unsupported shader disables the component and
			// leaves _counted false, so its OnDisable does not touch the shared count.
			if (!SystemInfo.supportsImageEffects || !shader || !shader.isSupported)
			{
				enabled = false;
			}
			else
			{
				++_ref;
				_counted = true;
				if (_material == null)
				{
					_material = new Material(shader);
					_material.hideFlags = HideFlags.HideAndDontSave;
				}
			}
		}

		void OnDisable()
		{
			// Only an instance that counted itself in OnEnable counts itself out, so the material
			// is released when the final counted one goes away.
			if (!_counted)
			{
				return;
			}
			_counted = false;
			if (--_ref == 0 && _material != null)
			{
				DestroyImmediate(_material);
				_material = null;
			}
		}

		void OnRenderImage(RenderTexture source, RenderTexture destination)
		{
			if (_material == null)
			{
				Graphics.Blit(source, destination);
				return;
			}

			int width = source.width;
			int height = source.height;

			_material.SetFloat(ColorScaleID, colorScale);

			_material.SetVector(ParameterID, new Vector4(blurSize, -blurSize, 0, 0));

			source.filterMode = FilterMode.Bilinear;

			// Each round ping-pongs through full-size temporaries in the source format. Each
			// temporary is released as soon as the next one holds its result, so exactly one
			// remains after the loop.
			var tmp = RenderTexture.GetTemporary(width, height, 0, source.format);
			tmp.filterMode = FilterMode.Bilinear;

			Graphics.Blit(source, tmp);

			for (int i = 0; i < blurIterations; i++)
			{
				float iterationOffs = i;
				// The offset widens by one per round: blurSize 3 with two iterations uses (3,-3)
				// and then (4,-4). With zero iterations the frame is only copied.
				_material.SetVector(ParameterID, new Vector4(blurSize + iterationOffs, -blurSize - iterationOffs, 0, 0));

				var partB = RenderTexture.GetTemporary(width, height, 0, source.format);
				partB.filterMode = FilterMode.Bilinear;

				Graphics.Blit(tmp, partB, _material, 0);

				RenderTexture.ReleaseTemporary(tmp);
				tmp = partB;

				var partC = RenderTexture.GetTemporary(width, height, 0, source.format);
				partC.filterMode = FilterMode.Bilinear;

				Graphics.Blit(tmp, partC, _material, 1);

				RenderTexture.ReleaseTemporary(tmp);
				tmp = partC;
			}

			Graphics.Blit(tmp, destination);

			RenderTexture.ReleaseTemporary(tmp);
		}
	}
}
