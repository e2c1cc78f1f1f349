/*
 * On click, hides the final buttons and captures the screen to a PNG named from the current time.
 * Three seconds later, savingImage checks that the file exists, hands its path and the current
 * activity to a static Java Launch method through the Android bridge, and shows the buttons again.
 * Capture is skipped in the macOS editor.
 */
using UnityEngine;
using System.Runtime.InteropServices;
using System.IO;

public class BtnSendEmail : MonoBehaviour {
	public GameObject finalButtons;
	private string filePath;
	private string fileName;
	
	[DllImport("__Internal", EntryPoint="emailImage")]
	private static extern void emailImage(string path);
	// Use this for initialization
	void Start () {
		filePath=null;
		// timeStamp & unique filename..
		fileName="BFM"+System.DateTime.Now.Day.ToString()+System.DateTime.Now.Month.ToString()+System.DateTime.Now.Year.ToString()+System.DateTime.Now.Hour.ToString()+System.DateTime.Now.Minute.ToString()+System.DateTime.Now.Second.ToString()+".png";

	}
	
	void OnClick()
	{	// platform condition..
		if(Application.platform != RuntimePlatform.OSXEditor)
		{	
			//take Screenshot..
			finalButtons.SetActive(false);
			// On mobile, a bare file name like this is saved under persistentDataPath, which is
			// why filePath is built from that folder.
			Application.CaptureScreenshot(fileName);
			
			// path of saved file..
			filePath=Application.persistentDataPath+"/"+fileName;
			
			// open email app and wait captured Screenshot..
			Debug.Log("Saving");
			// CaptureScreenshot does not write the file at once, so the check waits three seconds.
			// The buttons stay hidden until savingImage restores them.
			Invoke("savingImage",3);
			Debug.Log("Back to Screen");
		}
		else
		{
			Debug.Log("Can not capture Screenshot from editor");
		}
	}
	void savingImage(){
		if(File.Exists(filePath))
		{
			Debug.Log("Saved");
			AndroidJavaClass uPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject currentActivity = uPlayer.GetStatic<AndroidJavaObject>("currentActivity");
			
			AndroidJavaClass AndroidFunction = new AndroidJavaClass("com.velvario.externalfunctions.MainActivity");
			AndroidFunction.CallStatic("Launch", currentActivity, filePath);
		}
		else
		{
			Debug.Log("File Not Saved");
		}
		finalButtons.SetActive(true);
	}
}
