/*
 * Rotates and walks this object toward the "Player"-tagged object found in Start, choosing the
 * behaviour by distance bands set by range, range2 and stop. Within range it turns toward the
 * player and moves forward along its own facing at moveSpeed.
 */
using UnityEngine;

public class EnemyMovement : MonoBehaviour {

    private Transform target;
    private float moveSpeed = 3f;
    private float rotationSpeed = 3f;
    private float range=10f;
    private float range2=10f;
    private float stop=0f;
    private Transform myTransform;
    void Awake()
    {
        // Caches the transform in Awake so that Start and Update can use it.
        myTransform = transform;
    }


    // Use this for initialization
    void Start () {

        target = GameObject.FindWithTag("Player").transform;
       
	}

	// Update is called once per frame
    void Update()
    {
        //Rotate towards player
        float Dist = Vector3.Distance(myTransform.position, target.position);
        // With range and range2 both 10, this band holds only at a distance of exactly 10, where
        // the object turns without moving.
        if (Dist <= range2 && Dist >= range)
        {
            // The Slerp fraction is rotationSpeed times deltaTime, about 0.06 of the remaining
            // angle per frame at 50 frames per second.
            myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);
        }
        else if(Dist <= range && Dist>stop) 
        {
            //Rotate towards player
            
            myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);
            //Move towards player
            myTransform.position += myTransform.forward * moveSpeed * Time.deltaTime;
        }

        else if (Dist <= stop) 
        {
            //Rotate towards player
            myTransform.rotation = Quaternion.Slerp(myTransform.rotation, Quaternion.LookRotation(target.position - myTransform.position), rotationSpeed * Time.deltaTime);
        }

    }
    
}
