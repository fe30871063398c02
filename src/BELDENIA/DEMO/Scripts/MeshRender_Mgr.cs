/*
 * Holds five inspector-filled MeshRenderer groups and keeps its GameObject alive across scene
 * loads through DontDestroyOnLoad.
 */
using UnityEngine;
public class MeshRender_Mgr : MonoBehaviour
{
    public MeshRenderer[] path1MeshRender;
    public MeshRenderer[] path2MeshRender;
    public MeshRenderer[] path3MeshRender;
    public MeshRenderer[] path4MeshRender;
    public MeshRenderer[] path5MeshRender;
    private void Start()
    {
        DontDestroyOnLoad(gameObject);
    }
    private void Update()
    {
    }
}
