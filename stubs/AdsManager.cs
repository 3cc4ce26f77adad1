// Stand-in for the ads service (Unity Ads, Heyzap, AdMob): it shows no ad and only notes each
// request, so the host can print it.
using System.Collections.Generic;

public class AdsManager {
	public static AdsManager Instance = new AdsManager ();
	public List<string> requests = new ();

	public void ShowUnityAdd () {
		requests.Add ("ShowUnityAdd");
	}
	public void ShowHeyzappUnityAndAdmob () {
		requests.Add ("ShowHeyzappUnityAndAdmob");
	}
	public void ShownativeaddsmallTopCentre () {
		requests.Add ("ShownativeaddsmallTopCentre");
	}
}
