/*
 * Sets the global shader values _GlobalDimmer to 1 and _GlobalInvertSceneClr to 0 on Awake, also
 * in edit mode.
 */
using UnityEngine;

[ExecuteInEditMode]
public class InitGlobalShaderVar : MonoBehaviour
{
    void Awake()
    {
        Shader.SetGlobalFloat("_GlobalDimmer", 1.0f);
        Shader.SetGlobalInt("_GlobalInvertSceneClr", 0);
        Debug.LogWarning("Shader.SetGlobalxxx 执行完毕");
    }

    // Update is called once per frame
    void Update()
    {

    }
}
