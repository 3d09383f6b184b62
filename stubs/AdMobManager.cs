// Stand-in for the AdMob plug-in's AdMobManager, an ad service that is not rebuilt here: no ad is fetched
// or shown; it keeps whether the banner shows and how often it was refreshed.
public class AdMobManager
{
	public static AdMobManager instance = new AdMobManager();
	public bool shown = true;
	public int refreshed;

	public void hide ()
	{
		shown = false;
	}

	public void show ()
	{
		shown = true;
	}

	public void refresh ()
	{
		refreshed++;
	}
}
