/*
 * A singleton, set in Awake, offers two coroutines that each wait one second: one reloads the
 * active scene by its build index, the other spawns PlayerPrefab at the Revive_Pos_Control's
 * position. Both run only when passed to StartCoroutine.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
	public static GameManager instance { get; set; }

	private void Awake()
	{
		instance = this;
	}
	public IEnumerator ReStartLevel()
	{
		yield return new WaitForSeconds(1f);
		SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
	}
	// Brings the player back where the revive marker was dragged.
	public IEnumerator ReViveCharacter()
	{
		yield return new WaitForSeconds(1f);
		GameObject player = Instantiate(Revive_Manager.instance.PlayerPrefab);
		player.transform.position = FindObjectOfType<Revive_Pos_Control>().transform.position;
	}
}
