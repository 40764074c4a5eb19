// Stand-in for UnityFS's manifest types: BundleInfo, the bundle list handed to a listener's OnStartupTask.
namespace UnityFS.Manifest
{
    public class BundleInfo
    {
        public string name;
    }
}
