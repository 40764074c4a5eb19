/*
 * Asks the server whether a client update is available and reports the outcome through a callback.
 * Outside the editor, it first installs a process-wide certificate check and waits for the app
 * info from the Java SDK. It then sends a checkversion request and parses the JSON reply into the
 * nested data classes to pick a download url and the audit flag. In the editor, it reports success
 * with defUpdateUrl without making any request.
 */
using System;
using UnityEngine;
using MonoScript.Framework;
using Model;
using MonoScript.Framework.Helper;

using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

public class PatchUpdateHelper
{
    /// <summary>
    /// Field names mirror the JSON keys of an update node.
    /// </summary>
    [Serializable]
    class NodeData
    {
        public bool download = false;
        public bool audit = false;
        public string tover = null;
        public string url = null;
    }
    [Serializable]
    class UpdateData
    {
        public NodeData update = null;
        public NodeData force = null;
    }
    [Serializable]
    class MsgData
    {
        public UpdateData updateData = null;
    }

    [Serializable]
    class ResPatchData
    {
        public int status = 0;
        public string msg = null;
        public MsgData data = null;
    }

    public static string defUpdateUrl = string.Empty;

    //验证证书
    public  static void initVerCertificate()
    {
        // Replaces any earlier callback on ServicePointManager; it applies to every later HTTPS
        // request made through it in the process.
        ServicePointManager.ServerCertificateValidationCallback = onRemoteCertificateValidationCallback;
    }

    private static bool onRemoteCertificateValidationCallback(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
    {
        bool isOk = true;
        // A name mismatch or a missing certificate is rejected outright.
        if ((sslPolicyErrors & (SslPolicyErrors.RemoteCertificateNameMismatch | SslPolicyErrors.RemoteCertificateNotAvailable)) != SslPolicyErrors.None)
        {
            return false;
        }
        // If there are errors in the certificate chain, look at each error to determine the cause.
        if (sslPolicyErrors != SslPolicyErrors.None)
        {
            // Each status except RevocationStatusUnknown triggers a rebuild over the whole chain,
            // with online revocation checks and a one-minute fetch timeout; the first failed build
            // rejects the certificate. If every status is RevocationStatusUnknown, or every build
            // succeeds, the certificate is accepted.
            for (int i = 0; i < chain.ChainStatus.Length; i++)
            {
                if (chain.ChainStatus[i].Status == X509ChainStatusFlags.RevocationStatusUnknown)
                {
                    continue;
                }
                chain.ChainPolicy.RevocationFlag = X509RevocationFlag.EntireChain;
                chain.ChainPolicy.RevocationMode = X509RevocationMode.Online;
                chain.ChainPolicy.UrlRetrievalTimeout = new TimeSpan(0, 1, 0);
                chain.ChainPolicy.VerificationFlags = X509VerificationFlags.NoFlag;
                bool chainIsValid = chain.Build((X509Certificate2)certificate);
                if (!chainIsValid)
                {
                    isOk = false;
                    break;
                }
            }
        }
        return isOk;
    }

    /*
     result code
     ret: 
      -3 : 数据包内容不正确
       1 : 成功
    */
    public static void getUpdateUrl(Action<int,string, bool> cb)
    {
        initVerCertificate();
        bool audit = false;
        if (!UnityEngine.Application.isEditor)
        {
            Log.Info("get appinfo...");
            // This callback runs when SDKInterface.onGetAppinfo has stored the app info and
            // invoked it.
            RensaVoSDK.getAppInfo((SDKAppInfo res) =>
            {
                Log.Info("checkversion...");
                HttpRequestHelper.reqHttpWithParam("API/Server/checkversion", null, (int ret, string resData) =>
                {
                    string url = string.Empty;

                    Log.Info("checkversion result...:" + resData);
                if (ret == 1)
                    {
                        if (!string.IsNullOrEmpty(resData))
                        {
                            ResPatchData updateData = null;
                            try
                            {
                                updateData = Sylania.JsonUtils.FromString<ResPatchData>(resData);
                            }
                            catch(Exception e)
                            {
                                Log.Info("get update url exception..."+e.Message);
                            }

                            if (updateData != null && updateData.status == 1 && updateData.data != null)
                            {
                            // A forced download takes priority over a normal update: it uses the
                            // force node's url and sets ret to 99.
                            if (updateData.data.updateData != null && updateData.data.updateData.force != null && updateData.data.updateData.force.download)
                                {
                                    url = updateData.data.updateData.force.url;
                                    ret = 99;
                                }
                                else if (updateData.data.updateData != null && updateData.data.updateData.update != null)
                                {
                                    url = updateData.data.updateData.update.url;
                                }

                            // Audit is read from the update node only, whichever url was picked,
                            // and stays false when any node on the path is missing.
                            audit = updateData?.data?.updateData?.update?.audit ?? false;
                        }
                        else
                        {
                                // Reached when parsing failed, status is not 1 or data is missing;
                                // the reply is logged and ret becomes -3.
                                HttpLogHelper.reqHttpLog("request", "content:" + resData, ELogType.ELT_ReqDataError, 200, string.Empty);

                                ret = -3;
                            }
                        }
                        else
                        {
                            // An empty reply with ret 1 gives -2.
                            ret = -2;
                        }
                    }
                    if (cb != null)
                    {
                        // The callback gets the final ret, so any code from the request other than
                        // 1 is passed on unchanged. url stays empty unless a node supplied one.
                        cb(ret, url, audit);
                    }
                });
            });
        }
        else
        {
            if (cb != null)
            {
                cb(1, defUpdateUrl, audit);
            }
        }
    }
}
