// Stand-in for the Heyzap ad service ("HeyzapAds"): showads counts the ads asked for, shows none.
using UnityEngine;

public class HeyzapAds : MonoBehaviour
{
	public int ads;

	public virtual void showads()
	{
		this.ads++;
	}
}
