using UnityEngine;

/// <summary>
/// Brings in the level's enemies: while enabled and active, one enemy every interval seconds at
/// one of the spawn points. MessageText enables it when play begins.
/// </summary>
public class Spawner : MonoBehaviour
{
	public Transform enemy;
	public Transform[] spawnPoints;
	public float interval;
	private float timetospawn;
	void Start()
	{
		timetospawn = Time.time;
	}
	void Update()
	{
		// timetospawn holds the time of the last enemy, as EnemybulletShooter times its shots.
		if (timetospawn + interval < Time.time)
		{
			Transform point = spawnPoints[Random.Range(0, spawnPoints.Length)];
			Instantiate(enemy.gameObject, point.position, point.rotation);
			timetospawn = Time.time;
		}
	}
}
