/*
 * Holds the url, package path, asset type and type tag that derived loaders load with.
 */
using UnityEngine;
using MonoScript.Framework.UIPackage;
using MonoScript.Framework.Common;
using Model;

namespace MonoScript.Framework.Preload
{
	public class FairyLoader : UILoader
	{
		public string url;
		public string packPath;

		public System.Type type;
		public string typeName;
	}
}
