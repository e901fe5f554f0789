// Stand-in for the native gallery and camera plug-in on Reciver1: it opens no gallery or camera
// and saves no file; each message logs one line naming what was asked.
using UnityEngine;

public class GalleryCamera : MonoBehaviour
{
    void GetImageFromGallery() => Debug.Log("Gallery: image from gallery");
    void GetImageFromCamera() => Debug.Log("Gallery: image from camera");
    void SaveScreenshot() => Debug.Log("Gallery: save screenshot");
}
