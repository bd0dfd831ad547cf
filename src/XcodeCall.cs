/*
 * Declares seven native entry points, two for ads, two that open screens, one that submits a score
 * and two for sharing, all bound with DllImport("__Internal") to code linked into the player
 * itself.
 */
using UnityEngine;
using System.Runtime.InteropServices;

public class XcodeCall {
	[DllImport("__Internal")]
	public static extern void showFullAd();

	[DllImport("__Internal")]
	public static extern void showAdmob();

	[DllImport("__Internal")]
	public static extern void openRank();

	[DllImport("__Internal")]
	public static extern void openReview();

	[DllImport("__Internal")]
	public static extern void submitScore(int num);
	
	[DllImport("__Internal")]
	public static extern void shareGame();
	
	[DllImport("__Internal")]
	public static extern void shareScore();
}
