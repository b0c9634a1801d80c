/*
 * Registers itself statically on Start; HideLoadingDeleay hides its game object.
 */
using UnityEngine;

public class Loading : MonoBehaviour
{
    public static Loading loadScript;

    void Start()
    {
        loadScript = this;
    }

    public void HideLoadingDeleay()
    {
        gameObject.SetActive(false);
    }
}
