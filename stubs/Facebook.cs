// Stand-in for Facebook's SDK and its service, a sign-in service that is not rebuilt: Init answers
// at once, Login signs the user in, and API logs the post when signed in and answers with an Error
// when not.
using System;
using UnityEngine;

namespace Facebook {

	public enum HttpMethod {
		POST,
	}

	public class FBResult {
		public string Error;
	}

	public static class FB {
		public static bool IsLoggedIn { get; private set; }

		public static void Init (Action onInitComplete) {
			onInitComplete();
		}

		public static void Login (string scope, Action<FBResult> callback) {
			Debug.Log("FB.Login " + scope);
			IsLoggedIn = true;
			callback(new FBResult());
		}

		public static void API (string query, HttpMethod method, Action<FBResult> callback, WWWForm form) {
			if (!IsLoggedIn) {
				callback(new FBResult { Error = "not logged in" });
				return;
			}
			Debug.Log("FB.API " + method + " " + query + ": " + form.fieldName + " " + form.fileName + ", " + form.contents.Length + " bytes");
			callback(new FBResult());
		}
	}
}
