using UnityEngine;

public class Store : MonoBehaviour
{
    public static Store storeScript;

    void Start()
    {
        storeScript = this;
    }

    // The store screen shows the player's coins.
    public void UpdateStore()
    {
        Debug.Log("Store: " + PlayerPrefs.GetInt("Coins") + " coins");
    }
}
