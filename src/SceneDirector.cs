using UnityEngine;


public class SceneDirector : MonoBehaviour
{
    /// <summary>
    /// Transforms assigned in the inspector; this class only holds them.
    /// </summary>
    public Transform[] TransAry;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }
}
