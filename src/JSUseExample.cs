/*
 * Draws a Connect button that asks this GameObject's components to run "ConnectToPlaySertivce",
 * and logs player connect and disconnect messages.
 */
using UnityEngine;

public class JSUseExample : MonoBehaviour
{
    public void OnGUI()
    {
        if (GUI.Button(new Rect(10, 70, 200, 70), "Connect"))
            this.gameObject.SendMessage("ConnectToPlaySertivce");
    }

    public void PlayerConnectd()
    {
        Debug.Log("Player Connected Event received");
    }

    public void PlayerDisconected()
    {
        Debug.Log("Player Disconected Event received");
    }
}
