/*
 * Offers one revive per run when the player dies: GameOver either shows a countdown panel or, with
 * no revives left, restarts the level after a default ad. Watching the rewarded ad leads to
 * ProgressRevive_After_ViewAds, which revives the character.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Revive_Manager : MonoBehaviour
{
	[HideInInspector] public GameObject PlayerPrefab;

	[SerializeField] private GameObject myCanvas;
	public GameObject panel_revive;
	[SerializeField] private GameObject panel_select_pos;

	[SerializeField] private Text txtCount;
	private int Count;
	private int Revive_Times = 1;
	private int CountMax = 10;
	public static Revive_Manager instance { get; set; }

	private void Awake()
	{
		if (instance != null) Destroy(gameObject);
	}
	void Start()
	{
		DontDestroyOnLoad(gameObject);
		instance = this;
		Revive_Times = 1;
	}
	public void GameOver()
	{
		// Revive_Times is reset to 1 whenever the level restarts, so each run allows one revive.
		if (Revive_Times > 0)
		{
			Revive_Times--;
			myCanvas.SetActive(true);
			panel_revive.SetActive(true);
			panel_select_pos.SetActive(false);

			Count = CountMax;
			StartCoroutine(Start_Count(0.1f));
		}
		else
		{
			btnNo_Revive();
		}
	}
	/// <summary>
	/// With CountMax 10 the first tick shows 9 after 0.1 s, then one tick per second while the text
	/// is active; reaching 0 declines automatically.
	/// </summary>
	IEnumerator Start_Count(float _timer)
	{
		yield return new WaitForSeconds(_timer);
		Count--;
		txtCount.text = "" + Count;

		if (Count <= 0)
		{
			btnNo_Revive();
		}
		if (txtCount.gameObject.activeInHierarchy)
		{
			StartCoroutine(Start_Count(1f));
		}
	}
	public void btnNo_Revive()
	{
		myCanvas.SetActive(false);

		Revive_Times = 1;
		UnityAds.instance.ShowDefaultAd();
		StartCoroutine(GameManager.instance.ReStartLevel());
		EnemyManager.PlayerHasDied();
	}
	public void btnRevive()
	{
		panel_revive.SetActive(false);
		UnityAds.instance.ShowRewardedAd();

	}
	public void ProgressRevive_After_ViewAds()
	{
		Debug.Log("you's watched the Video Ads");
		StartCoroutine(GameManager.instance.ReViveCharacter());
	}
}
