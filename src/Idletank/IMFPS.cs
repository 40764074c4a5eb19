/*
 * Draws the frame rate as a large white label with a black outline near the top-left corner, and
 * lets the player drag it or tap it. Update counts frames and recomputes the rate once per
 * interval of real time. OnGUI draws the cached string and moves the labels while a drag that
 * began inside the label is past a small threshold. It calls onClick for a short, still press. The
 * static instance points to the live component between Awake and OnDestroy.
 */
using UnityEngine;
using Sylania;

namespace Idletank
{
    public class IMFPS : MonoBehaviour
    {
        [Range(0.1f, 30)]
        public  float interval = 1;
        public  int fps = 0;
        private int _fps = 0;
        private string _fpsStr;
        private Rect _rect = new Rect(5, 5, 100, 40);
        /// <summary>
        /// These are copies of the label rectangle, each shifted by one unit in one of the eight
        /// directions; drawing black text at these and white text at the centre gives the outline.
        /// </summary>
        private Rect _rect1, _rect2, _rect3, _rect4, _rect5, _rect6, _rect7, _rect8;
        /// <summary>
        /// Scales all GUI drawing by 3.
        /// </summary>
        private Matrix4x4 _m = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, Vector3.one * 3);
        public static IMFPS instance;
        public System.Action onClick;

        void Awake()
        {
            instance = this;
            _rect1 = _rect;
            _rect2 = _rect;
            _rect3 = _rect;
            _rect4 = _rect;
            _rect5 = _rect;
            _rect6 = _rect;
            _rect7 = _rect;
            _rect8 = _rect;
            _rect1.center += new Vector2(-1, -1);
            _rect2.center += new Vector2(0, -1);
            _rect3.center += new Vector2(1, -1);
            _rect4.center += new Vector2(-1, 0);
            _rect5.center += new Vector2(1, 0);
            _rect6.center += new Vector2(-1, 1);
            _rect7.center += new Vector2(0, 1);
            _rect8.center += new Vector2(1, 1);
        }

        void OnDestroy()
        {
            instance = null;
        }

        float _nextTime;
        int _frames;
        void Start()
        {
            _nextTime = Time.realtimeSinceStartup + interval;
        }

        void Update()
        {
            float t = Time.realtimeSinceStartup;
            ++_frames;

            if (t >= _nextTime)
            {
                // Divides by the real time since the last reset, not the nominal interval. Reset
                // at 10.0 with interval 1, reached at 11.05 after 60 frames, gives 60 / 1.05 = 57.
                fps = (int)(_frames / (t - _nextTime + interval));
                _nextTime = t + interval;
                _frames = 0;

                // The digit string is rebuilt only when the value changes.
                if (_fps != fps)
                {
                    _fps = fps;
                    _fpsStr = StringUtils.GetDigitString(_fps);
                }
            }
        }

        bool _dragging;
        Vector2 _mousePosition;
        float _dragMove;
        float _dragTime;

        void OnGUI()
        {
            GUI.matrix = _m;
            GUI.color = Color.black;
            GUI.Label(_rect1, _fpsStr);
            GUI.Label(_rect2, _fpsStr);
            GUI.Label(_rect3, _fpsStr);
            GUI.Label(_rect4, _fpsStr);
            GUI.Label(_rect5, _fpsStr);
            GUI.Label(_rect6, _fpsStr);
            GUI.Label(_rect7, _fpsStr);
            GUI.Label(_rect8, _fpsStr);
            GUI.color = Color.white;
            GUI.Label(_rect, _fpsStr);

            // With no onClick handler the label cannot be dragged either.
            if (!Event.current.isMouse || onClick == null)
            {
                return;
            }

            if (Event.current.type == EventType.MouseDrag)
            {
                if (!_dragging)
                {
                    return;
                }

                Vector2 pos = Event.current.mousePosition;
                Vector2 delta = pos - _mousePosition;
                _dragMove += delta.magnitude;
                _mousePosition = pos;

                // Deltas before the accumulated distance reaches 5 are not applied, so the label
                // starts moving only after that point and lags the pointer by that early movement.
                if (_dragMove >= 5.0f)
                {
                    _rect.center += delta;
                    _rect1.center += delta;
                    _rect2.center += delta;
                    _rect3.center += delta;
                    _rect4.center += delta;
                    _rect5.center += delta;
                    _rect6.center += delta;
                    _rect7.center += delta;
                    _rect8.center += delta;
                }
            }
            else if (Event.current.type == EventType.MouseUp)
            {
                if (_dragging)
                {
                    // onClick fires only when the pointer moved under 5 units and the press lasted
                    // less than one second.
                    if (_dragMove < 5.0f && Time.realtimeSinceStartup - _dragTime < 1)
                    {
                        onClick();
                    }

                    _dragging = false;
                }
            }
            else if (Event.current.type == EventType.MouseDown)
            {
                // A drag starts only from a press inside the centre rectangle.
                if (_rect.Contains(Event.current.mousePosition))
                {
                    _dragging = true;
                    _mousePosition = Event.current.mousePosition;
                    _dragMove = 0;
                    _dragTime = Time.realtimeSinceStartup;
                }
            }
        }
    }
}
