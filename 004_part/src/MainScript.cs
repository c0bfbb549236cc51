using UnityEngine;

public class MainScript : MonoBehaviour {
    private InkBox[] inkBoxes;
	// Use this for initialization
	void Awake () {
        // Collected once at Awake, so InkBoxes created later receive no forwarded clicks.
        inkBoxes = FindObjectsOfType(typeof(InkBox)) as InkBox[];
	}

    void OnDestroy() {
        
    }

	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

    void OnMouseDown()
    {
        // Every InkBox gets the click, not only the one under the pointer.
        foreach (InkBox inb in inkBoxes) {
            inb.OnMouseDown();
        }
    }
}
