/*
 * Registers itself statically on Start and writes each message to the log.
 */
using UnityEngine;

public class ShowMessage : MonoBehaviour
{
    public static ShowMessage msg;

    void Start()
    {
        msg = this;
    }

    public void showMsg(string message)
    {
        Debug.Log(message);
    }
}
