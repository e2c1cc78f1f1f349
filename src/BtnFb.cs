/*
 * Posts a screenshot of the current screen to the logged-in player's Facebook photos when this
 * button is clicked. Start begins SDK initialisation. OnClick either asks for login, and
 * LoginCallback then starts the capture on success, or, if already logged in, starts the capture
 * directly once OnInitComplete has reported back. The coroutine turns the rendered frame into a
 * PNG and uploads it through the Graph API, and CallbackPicture only logs the result.
 */
using UnityEngine;
using System.Collections;
using Facebook;

public class BtnFb : MonoBehaviour {
	/// <summary>
	/// Set only by OnInitComplete. If the player is already logged in but this is still false, a
	/// click does nothing.
	/// </summary>
	private bool initComplete;
	// Use this for initialization
	void Start () {
		initComplete = false;
		FB.Init (OnInitComplete);
		
	}

	void OnInitComplete() 
	{
		Debug.Log("FB.Init completed: Is user logged in? " + FB.IsLoggedIn);	
		initComplete=true;
	}
	private IEnumerator TakeScreenshotAndShare() 
	{
		// Wait for screen rendering to complete
		yield return new WaitForEndOfFrame();
		
		// Take screenshot
		int width = Screen.width;
		int height = Screen.height;
		Texture2D tex = new Texture2D( width, height, TextureFormat.RGB24, false );
		tex.ReadPixels( new Rect(0, 0, width, height), 0, 0 );
		tex.Apply();
		byte[] screenshot = tex.EncodeToPNG();
		Destroy(tex);
		var wwwForm = new WWWForm();
		wwwForm.AddBinaryData("image", screenshot, "MyCreation.png");
		FB.API("me/photos", Facebook.HttpMethod.POST, CallbackPicture, wwwForm);
	}
	
	void LoginCallback(FBResult result) 
	{
		if (result.Error != null) {
			Debug.Log("Error Response:\n" + result.Error);
		}
		else if (!FB.IsLoggedIn) {
			Debug.Log("Login cancelled by Player");
		}
		else {
			StartCoroutine(TakeScreenshotAndShare());
		}
	}

	void CallbackPicture(FBResult res){
		if(res!=null && res.Error!=null){
			Debug.Log("Error Response:\n" + res.Error);
		}
		else if(res!=null){				
			Debug.Log("Picture Posted");
		}
	}

	void OnClick(){
		if(!FB.IsLoggedIn){
			// The login callback starts the share once login succeeds.
			FB.Login("email,publish_actions", LoginCallback);
		}
		else if(initComplete){
			StartCoroutine(TakeScreenshotAndShare());
		}
	}
}
