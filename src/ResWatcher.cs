/*
 * Receives asset provider events and ignores all except task errors, which it reports through
 * HttpLogHelper.reqHttpLog with the error text and ELT_UpdateFail.
 */
using MonoScript.Framework.Helper;
using UnityFS;
using UnityFS.Manifest;

public class ResWatcher: IAssetProviderListener
{
    public void OnSetManifest()
    {
    }

    public void OnStartupTask(BundleInfo[] bundles)
    {
    }

    public void OnTaskComplete(ITask task)
    {
    }

    public void OnTaskError(ITask task, string error)
    {
        HttpLogHelper.reqHttpLog("down", error, ELogType.ELT_UpdateFail, 200, string.Empty);        
    }

    public void OnTaskStart(ITask task)
    {
    }
}
