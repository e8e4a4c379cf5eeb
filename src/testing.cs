/*
 * Clicking this object's collider spawns a physics sphere.
 */
using UnityEngine;

public class testing : MonoBehaviour {
	public Transform sphere;
	public GameObject bullet;

	void OnMouseDown()
	{
		// Both loops run once, so each click makes one sphere at (0,0,-5), pushed up and along +z.
		for (int i=0; i<1; i++) {
			for (int j=0; j<1; j++) {
				GameObject SphereInstance=GameObject.CreatePrimitive(PrimitiveType.Sphere);
				SphereInstance.AddComponent<Rigidbody>();
				SphereInstance.transform.position=new Vector3(0f,0f,-5f);
				SphereInstance.GetComponent<Rigidbody>().AddForce(0,300,300);
			}
		}
	}

}
