using System;
using UnityEngine;

public class gameConfigs : MonoBehaviour {

	public static gameConfigs mee;

	// the pages that show an ad
	public const string MENU_page = "MENU_page";
	public const string INGAME_page = "INGAME_page";
	public const string LEVELFAIL_page = "LEVELFAIL_page";
	public const string LEVELCOMPLETE_page = "LEVELCOMPLETE_page";

	// PlayerPrefs key the store sets to "true" once no-ads is bought
	public const string NoAdsDone = "NoAdsDone";

	private string promoMessage;
	private string promoCode;
	private string promoText = "";
	private bool promoShown = false;

	void Awake()
	{
		mee = this;
		if(!PlayerPrefs.HasKey(gameEnum.LevelsUnlocked))
		{
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 1);
		}
	}

	public void runActions(string page)
	{
		if(PlayerPrefs.GetString(NoAdsDone) != "true")
		{
			AdNetwork.showAd(page);
		}
	}

	public static void moreGames()
	{
		Application.OpenURL("market://search?q=pub:Integer+Games");
	}

	public static void shareNew()
	{
		Application.OpenURL("https://www.facebook.com/sharer/sharer.php?u=" + Uri.EscapeDataString("http://games.example/apple2015/fb/"));
	}

	public void shareFBMessenger(string message)
	{
		Application.OpenURL("fb-messenger://share?link=" + Uri.EscapeDataString(message));
	}

	public void shareWhatsapp(string message)
	{
		Application.OpenURL("whatsapp://send?text=" + Uri.EscapeDataString(message));
	}

	public void shareTwitter(string message)
	{
		Application.OpenURL("https://twitter.com/intent/tweet?text=" + Uri.EscapeDataString(message));
	}

	// shows a prompt with the message and a text field; return checks the typed code
	public void usePromoCode(string message, string code)
	{
		promoMessage = message;
		promoCode = code;
		promoText = "";
		promoShown = true;
	}

	void Update()
	{
		if(!promoShown)
			return;
		foreach(char c in Input.inputString)
		{
			if(c == '\b' && promoText.Length > 0)
			{
				promoText = promoText.Substring(0, promoText.Length - 1);
			}
			else if(c == '\n' || c == '\r')
			{
				checkPromoCode();
				return;
			}
			else if(c != '\b')
			{
				promoText += c;
			}
		}
	}

	void checkPromoCode()
	{
		promoShown = false;
		if(promoText == promoCode)
		{
			PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 10);
			print("Promo code accepted: all levels open");
		}
		else
		{
			print("Wrong promo code");
		}
	}

	void OnGUI()
	{
		if(promoShown)
		{
			GUI.Label(new Rect(Screen.width * 0.3f, Screen.height * 0.55f, Screen.width * 0.4f, Screen.height * 0.1f), promoMessage);
			GUI.Label(new Rect(Screen.width * 0.3f, Screen.height * 0.45f, Screen.width * 0.4f, Screen.height * 0.1f), "[" + promoText + "]");
		}
	}
}
