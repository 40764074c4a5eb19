/*
 * Shows the frame rate in a UI Text, recomputed over each interval of real time, and colours it
 * red below 10, yellow below 30 and green otherwise.
 */
using UnityEngine;
using UnityEngine.UI;
using Sylania;

public class ShowFPS : MonoBehaviour
{
    [Range(0.1f, 30)]
    public float interval = 1;
    public int fps = 0;
    private int _fps = 0;
    public Text _uiText;

    float _nextTime;
    int _frames;
    void Start()
    {
        _nextTime = Time.realtimeSinceStartup + interval;
    }

    void OnEnable()
    {
        if( null == _uiText )
        {
            _uiText = this.GetComponent<Text>();
        }
    }


    // Update is called once per frame
    void Update()
    {
        float t = Time.realtimeSinceStartup;
        ++_frames;

        if( t >= _nextTime )
        {
            // Divides by the real time since the last reset, which can exceed interval when frames
            // are long.
            fps = (int)( _frames/(t - _nextTime + interval) );
            _nextTime = t + interval;
            _frames = 0;

			// The text and colour change only when the rounded value changes.
			if( _fps != fps )
			{
				_fps = fps;

                if (_uiText != null)
                {
					if(fps < 10)
					{
						_uiText.color = Color.red;
					}
					else if( fps < 30 )
					{
						_uiText.color = Color.yellow;
					}
					else
					{
						_uiText.color = Color.green;
					}

					_uiText.text = StringUtils.GetDigitString( fps ) + " FPS";
				}

			}
        }
    }
}
