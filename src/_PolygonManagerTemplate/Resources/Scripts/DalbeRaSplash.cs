/*
 * Draws a timed full-screen splash from nine frame tiles and a centered image, then loads the
 * level given by intNextLevelID. fltTimerForSplash is shared by two methods: Update accumulates it
 * and OnGUI checks it against intShowSplashForSeconds. OnGUI then draws either the color or the
 * black-and-white texture set, chosen by blnBTLogoHasWhiteBackground.
 */
using UnityEngine;
using System;

[Serializable]
public class DalbeRaSplash : MonoBehaviour
{
	/// <summary>
	/// Color textures: nine frame tiles in row order plus a center image that overlays tile 5's
	/// region.
	/// </summary>
	public Texture	texBTLogoColorTile1;
	public Texture	texBTLogoColorTile2;
	public Texture	texBTLogoColorTile3;
	public Texture	texBTLogoColorTile4;
	public Texture	texBTLogoColorTile5;
	public Texture	texBTLogoColorTile6;
	public Texture	texBTLogoColorTile7;
	public Texture	texBTLogoColorTile8;
	public Texture	texBTLogoColorTile9;
	public Texture	texBTLogoColorCenter;
	/// <summary>
	/// Black-and-white textures in the same order, drawn when the flag is false.
	/// </summary>
	public Texture	texBTLogoBWTile1;
	public Texture	texBTLogoBWTile2;
	public Texture	texBTLogoBWTile3;
	public Texture	texBTLogoBWTile4;
	public Texture	texBTLogoBWTile5;
	public Texture	texBTLogoBWTile6;
	public Texture	texBTLogoBWTile7;
	public Texture	texBTLogoBWTile8;
	public Texture	texBTLogoBWTile9;
	public Texture	texBTLogoBWTileCenter;
	public bool		blnBTLogoHasWhiteBackground;
	
	public int		intNextLevelID;
	/// <summary>
	/// Compared with a float using strict greater-than, so the switch needs slightly more than this
	/// many seconds.
	/// </summary>
	public int		intShowSplashForSeconds;
	/// <summary>
	/// Elapsed seconds, advanced by Update and zeroed by Start, Main and OnGUI.
	/// </summary>
	internal float fltTimerForSplash;
	
	public virtual void Start()
	{
		fltTimerForSplash = 0;
	}

	public virtual void Update()
	{
		fltTimerForSplash += Time.deltaTime;
	}

	public virtual void OnGUI () {
		if (fltTimerForSplash > intShowSplashForSeconds)
		{
			// Zeroed before the load so any further OnGUI calls do not request it again.
			fltTimerForSplash = 0;
			Application.LoadLevel(intNextLevelID);
		}

		int intTileSizeForBTLogo;
		// The tile size is one sixth of the screen height, truncated. At 720 pixels it is 120,
		// which leaves a 480-pixel middle band.
		intTileSizeForBTLogo = Screen.height / 6;
		
		if(blnBTLogoHasWhiteBackground)
		{
			GUI.DrawTexture( new Rect( 0, 0, intTileSizeForBTLogo, intTileSizeForBTLogo ), texBTLogoColorTile1 );
			// Top edge tile. At 1280×720 it spans 1280 − 240 = 1040 pixels between the two
			// corners.
			GUI.DrawTexture( new Rect(intTileSizeForBTLogo, 0, (Screen.width-intTileSizeForBTLogo*2), intTileSizeForBTLogo ), texBTLogoColorTile2 );
			GUI.DrawTexture( new Rect((Screen.width-intTileSizeForBTLogo), 0, intTileSizeForBTLogo, intTileSizeForBTLogo ), texBTLogoColorTile3 );
			GUI.DrawTexture( new Rect( 0, intTileSizeForBTLogo, intTileSizeForBTLogo, (Screen.height-intTileSizeForBTLogo*2) ), texBTLogoColorTile4 );
			GUI.DrawTexture( new Rect(intTileSizeForBTLogo, intTileSizeForBTLogo, (Screen.width-intTileSizeForBTLogo*2), (Screen.height-intTileSizeForBTLogo*2) ), texBTLogoColorTile5 );
			GUI.DrawTexture( new Rect((Screen.width-intTileSizeForBTLogo), intTileSizeForBTLogo, intTileSizeForBTLogo, (Screen.height-intTileSizeForBTLogo*2) ), texBTLogoColorTile6 );
			GUI.DrawTexture( new Rect( 0, (Screen.height-intTileSizeForBTLogo), intTileSizeForBTLogo, intTileSizeForBTLogo ), texBTLogoColorTile7 );
			GUI.DrawTexture( new Rect(intTileSizeForBTLogo, (Screen.height-intTileSizeForBTLogo), (Screen.width-intTileSizeForBTLogo*2), intTileSizeForBTLogo ), texBTLogoColorTile8 );
			GUI.DrawTexture( new Rect((Screen.width-intTileSizeForBTLogo), (Screen.height-intTileSizeForBTLogo), intTileSizeForBTLogo, intTileSizeForBTLogo ), texBTLogoColorTile9 );
			// The center image is 3:2. At 1280×720 it is 480 high and 720 wide at x = 280. If the
			// screen is narrower than 1.5 times the middle band height, x becomes negative.
			GUI.DrawTexture( new Rect((Screen.width-((Screen.height-intTileSizeForBTLogo*2)*1.5f))/2, intTileSizeForBTLogo, ((Screen.height-intTileSizeForBTLogo*2)*1.5f), (Screen.height-intTileSizeForBTLogo*2) ), texBTLogoColorCenter );
		}
		else
		{
		GUI.DrawTexture( new Rect( 0, 0, intTileSizeForBTLogo, intTileSizeForBTLogo ), texBTLogoBWTile1 );
		GUI.DrawTexture( new Rect(intTileSizeForBTLogo, 0, (Screen.width-intTileSizeForBTLogo*2), intTileSizeForBTLogo ), texBTLogoBWTile2 );
		GUI.DrawTexture( new Rect((Screen.width-intTileSizeForBTLogo), 0, intTileSizeForBTLogo, intTileSizeForBTLogo ), texBTLogoBWTile3 );
		GUI.DrawTexture( new Rect( 0, intTileSizeForBTLogo, intTileSizeForBTLogo, (Screen.height-intTileSizeForBTLogo*2) ), texBTLogoBWTile4 );
		GUI.DrawTexture( new Rect(intTileSizeForBTLogo, intTileSizeForBTLogo, (Screen.width-intTileSizeForBTLogo*2), (Screen.height-intTileSizeForBTLogo*2) ), texBTLogoBWTile5 );
		GUI.DrawTexture( new Rect((Screen.width-intTileSizeForBTLogo), intTileSizeForBTLogo, intTileSizeForBTLogo, (Screen.height-intTileSizeForBTLogo*2) ), texBTLogoBWTile6 );
		GUI.DrawTexture( new Rect( 0, (Screen.height-intTileSizeForBTLogo), intTileSizeForBTLogo, intTileSizeForBTLogo ), texBTLogoBWTile7 );
		GUI.DrawTexture( new Rect(intTileSizeForBTLogo, (Screen.height-intTileSizeForBTLogo), (Screen.width-intTileSizeForBTLogo*2), intTileSizeForBTLogo ), texBTLogoBWTile8 );
		GUI.DrawTexture( new Rect((Screen.width-intTileSizeForBTLogo), (Screen.height-intTileSizeForBTLogo), intTileSizeForBTLogo, intTileSizeForBTLogo ), texBTLogoBWTile9 );
		// Same placement as the color center image.
		GUI.DrawTexture( new Rect((Screen.width-((Screen.height-intTileSizeForBTLogo*2)*1.5f))/2, intTileSizeForBTLogo, ((Screen.height-intTileSizeForBTLogo*2)*1.5f), (Screen.height-intTileSizeForBTLogo*2) ), texBTLogoBWTileCenter );
		}
	}
	public virtual void  Main () {
		// Sets the timer back to zero, as Start does.
		fltTimerForSplash = 0;
	}
}
