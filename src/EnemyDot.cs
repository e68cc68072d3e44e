/*
 * Copies enemyDot's x position onto this object each frame, keeping its own y and z.
 */
using UnityEngine;

public class EnemyDot : MonoBehaviour {

    public Transform enemyDot;
    public Vector3 vec;

	void Start ()
    {
	
	}


    void Update()
    {
        vec.x = enemyDot.position.x;

        transform.position = new Vector3(vec.x,transform.position.y ,transform.position.z);
    }

}
