// Stand-in for the play-service sign-in plug-in beside JSUseExample: no service is reached.
// ConnectToPlaySertivce connects at once and tells its GameObject PlayerConnectd; destroyed while
// connected, it tells PlayerDisconected.
using UnityEngine;

public class PlayService : MonoBehaviour
{
    bool connected;

    void ConnectToPlaySertivce()
    {
        connected = true;
        gameObject.SendMessage("PlayerConnectd");
    }

    void OnDestroy()
    {
        if (connected)
            gameObject.SendMessage("PlayerDisconected");
    }
}
