/*
 * Converts logical positions to drawing positions by rotating the height about the X axis by the
 * camera angle, and exposes the persistent data path.
 */
using UnityEngine;
using Model;

namespace Model
{
	public class Utilities
	{
		//逻辑坐标转化到制作坐标
		public static Vector3 worldPos2GraphicPos(Vector3 worldPos)
		{
			Vector3 pos = new Vector3(0.0f, worldPos.y, 0.0f);
			Quaternion q = Quaternion.Euler(GlobalDefine.s_cameraRotation, 0 ,0);
			pos = q * pos;

			worldPos.y = 0.0f;
			return worldPos + pos;
		}

		public static string getDataPath()
		{
			return Application.persistentDataPath;
		}
	}
}
