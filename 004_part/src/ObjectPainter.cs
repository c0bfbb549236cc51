using UnityEngine;

public class ObjectPainter : MonoBehaviour {
    private Vector3 startingPoint;
	// Use this for initialization
	void Start () {
        //set position to this object's original starting point
        startingPoint = this.transform.position;
	}

    /// <summary>
    /// On any collision, the other object takes this object's material and this object snaps back
    /// to its start.
    /// </summary>
    void OnCollisionEnter(Collision collision) {
        collision.gameObject.renderer.material = this.gameObject.renderer.material; //set the other object's material to this object's and reset this object's position
        this.transform.position = this.startingPoint;
    }

	// Update is called once per frame
	void Update () {
	}
}
