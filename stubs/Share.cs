// Stand-in for the native share plug-in on Reciver2: it reaches no Facebook or share sheet; each
// message logs one line naming what was asked.
using UnityEngine;

public class Share : MonoBehaviour
{
    void ShareFB() => Debug.Log("Share: Facebook");
    void ShareScreehshot() => Debug.Log("Share: screenshot");
}
