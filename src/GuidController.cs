/*
 * Joins sentenceList with line breaks into the Text, so "Hello" and "Go on" show on two lines.
 */
using UnityEngine;
using UnityEngine.UI;

public class GuidController : MonoBehaviour {

	public GameObject btnSkip;
	public string[] sentenceList;
	public Text text;

	public void ShowText () {
		text.text = string.Join ("\n", sentenceList);
	}
}
