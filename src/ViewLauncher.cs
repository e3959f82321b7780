/*
 * Fills the launcher's three text labels from the language table at start, and hides the demo
 * object unless AppModel.isDEMO is true.
 */
using UnityEngine;
using UnityEngine.UI;

public class ViewLauncher : MonoBehaviour {

	void Start () {
		GameObject.Find ("tapText").GetComponent<Text> ().text = AppModel.getLanguage () ["tap_to_continue"];
		GameObject.Find ("appName").GetComponent<Text> ().text = AppModel.getLanguage () ["appname"];
		GameObject.Find ("appNameAdditional").GetComponent<Text> ().text = AppModel.getLanguage () ["appNameAdditional"];
		if (!AppModel.isDEMO) {
			GameObject.Find ("demo").SetActive (false);
		}
	}
}
