/*
 * Plays a sprite-sheet animation by stepping the main texture offset through a grid of u by v
 * frames, advancing one frame each _frameDelta seconds.
 */
using UnityEngine;

public class SeqframeAnim : MonoBehaviour {
    public float _frameDelta = 0.05f;
    public int _u = 1;
    public int _v = 1;
    public int _frameTotal = 1;
    public Renderer _renderer;
    private Vector2 _offset = new Vector2();

    private float _elapsed = 0;
    private int _frameIndx = 0;
    private float _uSlice = 0;
    private float _vSlice = 0;

    // Use this for initialization
    void Start () {
        if (_frameTotal > _u*_v)
        {
            Debug.LogError("SeqframeAnim::frameTotal should be less than u*v");
            return;
        }

        _uSlice = 1.0f/_u;
        _vSlice = 1.0f/_v;

	    _frameIndx = 0;

        _offset = new Vector2(_uSlice, 0);
        // The negative scale mirrors sampling, which is why column offsets use the cell's far edge
        // (column + 1).
        _renderer.material.SetTextureScale("_MainTex", new Vector2(-_uSlice, -_vSlice));
        _renderer.material.SetTextureOffset("_MainTex", _offset);



    }
	
	// Update is called once per frame
	void Update () {

        _elapsed += Time.deltaTime;

        if (_elapsed >= _frameDelta)
        {
            // Keeps the remainder, and at most one frame advances per Update.
            _elapsed -= _frameDelta;

            _frameIndx++;
            if (_frameIndx >= _frameTotal)
            {
                _frameIndx = 0;
            }

            int column = _frameIndx%_u;
            // Example: u 4, v 4 and frame 5 give column 1, row 1, so the offset is (0.5, -0.25).
            int row = _u==1?_frameIndx%_v:(_frameIndx/_u);

            _offset.x = (column+1)*_uSlice;
            _offset.y = -row*_vSlice;
            _renderer.material.SetTextureOffset("_MainTex", _offset);  
        }
	}
}
