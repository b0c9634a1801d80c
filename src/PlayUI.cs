using UnityEngine;

public class PlayUI : MonoBehaviour
{
    public static PlayUI playUIScript;

    void Start()
    {
        playUIScript = this;
    }

    // The play screen shows the player's coins.
    public void updatePlayData()
    {
        Debug.Log("Play screen: " + PlayerPrefs.GetInt("Coins") + " coins");
    }
}
