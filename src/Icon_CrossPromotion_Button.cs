/*
 * Picks one of three promotion entries at random and downloads its image into the style of the
 * sibling GUI_Texture_IconCrossPromotion. It then starts fetching a matching text file whose
 * contents are opened as a link on click. Button is reached through that sibling's SendMessage.
 * The whole GameObject is destroyed once Controller.canPlay turns true.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class Icon_CrossPromotion_Button : MonoBehaviour
{
	public Texture crosspromotion_image;
	
	[NonSerialized]
	public static string urlimage;
	
	[NonSerialized]
	public static Texture texture;
	
	public string urltext;
	
	public WWW w;
	
	public virtual IEnumerator Start()
	{
		// The int overload of Random.Range excludes its upper bound, so random is 1, 2 or 3, and
		// exactly one branch of each chain below runs.
		int random = UnityEngine.Random.Range(1, 4);
		if (random == 1)
			urlimage = "http://branenor-apps.com/assets/flash/PrincessAndStar/PrincessAndStar.png";
		if (random == 2)
			urlimage = "http://branenor-apps.com/assets/flash/MagicRenovation/MagicRenovation.png";
		if (random == 3)
			urlimage = "http://branenor-apps.com/assets/flash/DivineTrafficMaster/DivineTrafficMaster.png";
		var www = new WWW(urlimage);
		yield return www;
		crosspromotion_image = www.texture;
		// If the download fails, the style keeps its original background.
		if (www.error == null)
			GetComponent<GUI_Texture_IconCrossPromotion>().style_1.normal.background = (Texture2D) crosspromotion_image;
		if (random == 1)
			urltext = "http://branenor-apps.com/assets/flash/PrincessAndStar/PrincessAndStar.txt";
		if (random == 2)
			urltext = "http://branenor-apps.com/assets/flash/MagicRenovation/MagicRenovation.txt";
		if (random == 3)
			urltext = "http://branenor-apps.com/assets/flash/DivineTrafficMaster/DivineTrafficMaster.txt";
		// This request is not awaited. Button checks isDone itself, so clicks made before the text
		// arrives do nothing.
		w = new WWW(urltext);
	}
	
	public virtual void Update()
	{
		if (Controller.canPlay)
		{
			Destroy(gameObject);
		}
	}
	
	public virtual void Button()
	{
		if (w == null || !w.isDone)
			return;
		audio.Play();
		Controller.showingQuestion = false;
		// The downloaded text is passed unchanged as the address to open.
		Application.OpenURL(w.text);
	}
	
	public virtual void Main()
	{
	}
}
