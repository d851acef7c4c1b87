// Stand-in for the Tapjoy ad plug-in: the TapjoyEvent that ITapjoyEvent names, and the component of
// the TapjoyPlugin object that takes the "Banner" and "FullScreen" messages. It shows no ad; it logs
// and counts each request.
using UnityEngine;

public class TapjoyEvent {
}

public class TapjoyPlugin : MonoBehaviour {
	public int bannerRequests;
	public int fullScreenRequests;

	void Banner() {
		Debug.Log("Tapjoy: banner requested");
		bannerRequests++;
	}

	void FullScreen() {
		Debug.Log("Tapjoy: full-screen ad requested");
		fullScreenRequests++;
	}
}
