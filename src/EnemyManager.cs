using UnityEngine;

public class EnemyManager : MonoBehaviour
{
	// The run is over, whether the revive was declined or ran out.
	public static void PlayerHasDied()
	{
		foreach (GameObject enemy in GameObject.FindGameObjectsWithTag("Enemy"))
		{
			Destroy(enemy);
		}
	}
}
