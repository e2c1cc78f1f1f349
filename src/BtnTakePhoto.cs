/*
 * On click, hides the final buttons, captures the screen to a timestamp-named PNG, and schedules
 * savingImage three seconds later. If the file exists by then, savingImage passes its path and the
 * current activity to a static Java takePicture method over the Android bridge. Either way it
 * shows the buttons again. The macOS editor only logs a message.
 */
using UnityEngine;
using System.Runtime.InteropServices;
using System.IO;

public class BtnTakePhoto : MonoBehaviour {
	public GameObject finalButtons;
	private string filePath;
	private string fileName;
	
	[DllImport("__Internal", EntryPoint="savePictureToGallery")]
	private static extern void savePictureToGallery(string path);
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
			// The relative name ends up under persistentDataPath on mobile, matching filePath
			// below.
			Application.CaptureScreenshot(fileName);
			
			// path of saved file..
			filePath=Application.persistentDataPath+"/"+fileName;
			
			// wait for captured Screenshot..
			Debug.Log("Saving");
			// The delay gives the screenshot time to reach disk before File.Exists is checked, and
			// the buttons remain hidden until then.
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
			AndroidFunction.CallStatic("takePicture", currentActivity, filePath);
		}
		else
		{
			Debug.Log("File Not Saved");
		}
		finalButtons.SetActive(true);
	}
}
