using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;


public class SkipBtn : MonoBehaviour
{
    private Button btn;
    // Use this for initialization
    void Start()
    {
        btn = gameObject.GetComponent<Button>();
    }

    // Update is called once per frame
    void Update()
    {
        if(Advertisement.isSupported && Advertisement.isInitialized && Advertisement.IsReady()) {
            btn.interactable = true;
        } else {
            btn.interactable = false;
        }
    }
}
