/*
 * Base for bullet tracks: each subclass moves the protected _position in update(dt), exposed
 * read-only through position.
 */
using XMath = MonoScript.xGame.Battle.XMath;


namespace Hotfix.xGame.Battle
{
    public abstract class AbstractBulletTrack : IBulletTrack
    {
        public abstract bool update(double dt);
        protected XMath.Vec3 _position;
        public XMath.Vec3 position
        {
            get {
                return _position;
            }
        }
    }
}
