// The start: it does the Unity engine's part and no more. It builds the scene the editor would load
// and reads commands, one a line: die, revive, decline, wait SECONDS, drag FROM_X FROM_Y TO_X TO_Y.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

class Program
{
	static void Main()
	{
		Revive_Manager revive = new GameObject().AddComponent<Revive_Manager>();
		GameObject canvas = Child(revive.gameObject);
		// Starting the canvas inactive makes panel_revive report false for activeInHierarchy,
		// printed as "panel", until something activates the canvas.
		canvas.SetActive(false);
		revive.panel_revive = Child(canvas);
		Text txtCount = Child(revive.panel_revive).AddComponent<Text>();
		// Unity's scene loading sets the private [SerializeField] fields.
		Set(revive, "myCanvas", canvas);
		Set(revive, "panel_select_pos", Child(canvas));
		Set(revive, "txtCount", txtCount);
		// The prefab is tagged Player but inactive, so FindGameObjectsWithTag skips it and the
		// printed players are only the active copies made from it.
		revive.PlayerPrefab = new GameObject { tag = "Player" };
		revive.PlayerPrefab.SetActive(false);
		Revive_Pos_Control marker = new GameObject().AddComponent<Revive_Pos_Control>();
		new GameObject().AddComponent<GameManager>();
		// A single enemy, so the printed enemy count drops from 1 to 0 once
		// EnemyManager.PlayerHasDied destroys it.
		new GameObject { tag = "Enemy" };
		// AddComponent in the stub sends only Awake, so Start is sent here by hand, after every
		// object of the scene exists.
		revive.SendMessage("Start");

		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ');
			// Each word after the command must parse as a float, or float.Parse throws; an unknown
			// command changes nothing but still prints the state.
			float[] numbers = words.Skip(1).Select(float.Parse).ToArray();
			switch (words[0])
			{
				case "die": Revive_Manager.instance.GameOver(); break;
				case "revive": Revive_Manager.instance.btnRevive(); break;
				case "decline": Revive_Manager.instance.btnNo_Revive(); break;
				case "wait": MonoBehaviour.Advance(numbers[0]); break;
				case "drag":
					// A drag is one press at the first point and one drag event at the second,
					// with the mouse position set before each message.
					Input.mousePosition = new Vector3(numbers[0], numbers[1], 0);
					marker.SendMessage("OnMouseDown");
					Input.mousePosition = new Vector3(numbers[2], numbers[3], 0);
					marker.SendMessage("OnMouseDrag");
					break;
			}
			var players = GameObject.FindGameObjectsWithTag("Player").Select(p => p.transform.position);
			Console.WriteLine($"{line}: count {txtCount.text} panel {revive.panel_revive.activeInHierarchy} marker {marker.transform.position} enemies {GameObject.FindGameObjectsWithTag("Enemy").Length} players {string.Join(" ", players)}");
		}
	}
	static GameObject Child(GameObject parent)
	{
		GameObject child = new GameObject();
		child.transform.parent = parent.transform;
		return child;
	}
	static void Set(Revive_Manager revive, string field, object value)
	{
		revive.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(revive, value);
	}
}
