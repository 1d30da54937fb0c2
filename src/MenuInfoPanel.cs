using UnityEngine;

public class MenuInfoPanel : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void OnPriletoLinkClicked() {
		Application.OpenURL ("http://mamaugames.example/");
	}
}
