using XMath = MonoScript.xGame.Battle.XMath;

namespace Hotfix.xGame.Battle
{
    /// <summary>
    /// A projectile's path, stepped once a frame.
    /// </summary>
    public interface IBulletTrack
    {
        /// <summary>
        /// Advances the track by dt seconds. Returns true while the projectile flies, false when it
        /// ends.
        /// </summary>
        bool update(double dt);

        XMath.Vec3 position { get; }
    }
}
