/*
 * Faces the "Player"-tagged object and moves toward it at one unit per second, but only while the
 * distance is between minRange and maxRange, inclusive.
 */
using UnityEngine;

public class EnemyMovement2 : MonoBehaviour {
    private Transform target;
    public int maxRange;
    public int minRange;
    private Transform myTransform;
    void Awake()
    {
        myTransform = transform;
    }
    // Use this for initialization
    void Start () {
        target = GameObject.FindWithTag("Player").transform;
	}
    void Update()
    {
        float Dist = Vector3.Distance(myTransform.position, target.position);
        if (Dist <= maxRange && Dist >= minRange)
        {
            Debug.Log("enemies close");
            transform.LookAt(target);
            // Translate works in local space, so forward is the direction LookAt just set.
            transform.Translate(Vector3.forward * Time.deltaTime);
        }
    }
}
