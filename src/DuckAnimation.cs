using UnityEngine;
using DG.Tweening;

public class DuckAnimation : MonoBehaviour
{

    // Use this for initialization
	void Start ()
    {
	}
	
	// Update is called once per frame
	void Update ()
    {
	}

    public void OnLandEnded()
    {
    }
}
