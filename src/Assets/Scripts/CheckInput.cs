/*
 * Loads forbidden words from the Resources text asset "forbidenKey" into a static array, then
 * masks or detects them in text; the static methods need some instance's Start to have run first.
 */
using UnityEngine;

public class CheckInput : MonoBehaviour {

	public static string[] forbidenKeys;

	public UIInput inputField;

	void Start () {
		TextAsset keysAsset = (TextAsset)Resources.Load("forbidenKey", typeof(TextAsset));
		forbidenKeys = keysAsset.text.Split('\r');
	}

	void Update () {

	}

	public void OnSubmitInputName(){

		print(inputField.text);
		inputField.text = forbidenWordTest(inputField.text);
	}

	public static string forbidenWordTest(string msg){
		for(int i = 0;i<forbidenKeys.Length;i++){
			if(forbidenKeys[i].Trim().Length > 0 && msg.Contains(forbidenKeys[i].Trim())){
				print("find forbiden Word");
				// Each whole match becomes a single "*", so "abcd" with entry "bc" gives "a*d".
				msg = msg.Replace(forbidenKeys[i].Trim(),"*");
			}
		}
		return msg;
	}

	public static bool isHaveForbidenWord(string msg){
		for(int i = 0;i<forbidenKeys.Length;i++){
			if(forbidenKeys[i].Trim().Length > 0 && msg.Contains(forbidenKeys[i].Trim())){
				print("have forbiden Word");
				return true;
			}
		}
		return false;
	}
}
