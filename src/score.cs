/*
 * Each frame parses the label's current text into ShownScore, then overwrites the label with the
 * "xp" total read at start.
 */
using UnityEngine;
using UnityEngine.UI;

public class score : MonoBehaviour
{
	public static int TotalScore ;
	public Text ShowCr;
	private string ShownText;
	public static int ShownScore;

	void Start () 
	{

     TotalScore = PlayerPrefs.GetInt("xp");
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		ShownText = ShowCr.text;
		// Convert.ToInt32 throws unless the label already holds numeric text.
		ShownScore = System.Convert.ToInt32(ShownText);
		ShowCr.text = string.Empty + TotalScore;
		
	}
}
