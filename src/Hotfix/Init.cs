using Model;

namespace Hotfix
{
    public static class Init
    {
        /// <summary>
        /// Entry point that ReferenceCollector.Start calls by name for every collector in a scene.
        /// </summary>
        public static void triggerAction(int nType, int nSubType, string name, int nId, string exData, ReferenceCollector collector)
        {
            Log.Info($"Hotfix.Init.triggerAction type={nType} subType={nSubType} name={name} id={nId} exData={exData} collector={collector.gameObject.name}");
        }
    }
}
