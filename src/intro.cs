/*
 * Shows an intro for the length of the assigned animation clip, then loads build scene 1, while
 * Update raises an alpha each frame and OnGUI applies it with a skin and screen-scaling matrix.
 */
using UnityEngine;
using System.Collections;

public class intro : MonoBehaviour
{
    public float originalWidth = 800f;
    public float originalHeight = 1280f;
    Vector3 scale;

    public GUISkin myGUISkin;
    public float MyGUIAlpha = 0;
    public GameObject plano;
    public AnimationClip animacion;

    // Use this for initialization
    public void Start()
    {
        
        StartCoroutine(inicio());

    }
    public IEnumerator inicio()
    {


        // animacion must be assigned; a null clip throws here, so the next scene never loads.
        yield return new WaitForSeconds(animacion.length);
    
        Application.LoadLevel(1);

    }
    // Update is called once per frame
    public void Update()
    {
        // At 0.004 per frame, alpha needs about 250 frames to reach 1.
        if (MyGUIAlpha < 1) { MyGUIAlpha += 0.004f; Debug.Log(MyGUIAlpha); }
    }


    public void OnGUI()
    {
        GUI.skin = myGUISkin;


        scale.x = Screen.width / originalWidth;
        scale.y = Screen.height / originalHeight;
        scale.z = 1;

        var svMat = GUI.matrix; // save current matrix

        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);

        //Estilos de colores del GUI
        GUI.color = new Color(1, 1, 1, MyGUIAlpha);

        GUI.matrix = svMat; // restore matrix
    }
}
