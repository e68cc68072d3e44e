// Stand-in for the shooting kit's bullet: when it starts, it raycasts along its forward axis and tells each AS_BulletHiter of what it hits.
using UnityEngine;

public class AS_Bullet : MonoBehaviour
{
	void Start()
	{
		RaycastHit hit;
		if (Physics.Raycast(new Ray(transform.position, transform.forward), out hit))
			foreach (AS_BulletHiter hiter in hit.collider.GetComponents<AS_BulletHiter>())
				hiter.OnHit(hit, this);
	}
}
