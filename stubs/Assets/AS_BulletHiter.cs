// Stand-in for the shooting kit's hit receiver: a bullet calls OnHit on each of these on what it hits.
using UnityEngine;

public class AS_BulletHiter : MonoBehaviour
{
	public virtual void OnHit(RaycastHit hit, AS_Bullet bullet)
	{
	}
}
