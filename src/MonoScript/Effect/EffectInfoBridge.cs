namespace MonoScript.Effect
{
    public enum PlayType
    {
    }

    public enum PlayerPosType
    {
    }

    public struct RandParam
    {
    }

    /// <summary>
    /// The settings of one effect, as hot-fix code reads and writes them through the generated binding.
    /// </summary>
    public class EffectInfoBridge
    {
        public object orgObj;
        public uint idHex;
        public PlayerPosType PlayPos;
        public PlayType PlayType;
        public int EffectType;
        public float Scale;
        public float TrailWidth;
        public float USpeed;
        public float VSpeed;
        public int BuffShow;
        public float Depth;
        public RandParam XOffset;
        public RandParam YOffset;
        public RandParam ZOffset;
        public bool FollowPath;
        public string[] Animation;
        public string Audio;
        public string EffectName;
        public string EffectRes;
    }
}
