/*
 * Picks one of three cross-promotion entries and downloads its image, which on success becomes the
 * background of the GUI_Texture_EntryCrossPromotion style on the same object. It then fetches a
 * link whose text Button opens once loaded.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Entry_CrossPromotion_Button_Frame : MonoBehaviour 
{
	public Texture crosspromotion_image;
	public string urltext;
	public WWW w;
	
	public static int random = 1;
	public static string urlimage;
	public static Texture texture;

	public IEnumerator Start () 
	{
		// Integer Range excludes the upper bound, so random is 1, 2 or 3; it is static so the Yes
		// button can match it.
		random = Random.Range (1, 4);
		
		if (random == 1) 
		{
			urlimage = "";
		}
		
		if (random == 2) 
		{
			urlimage = "";
		}			
		
		if (random == 3) 
		{
			urlimage = "";
		}
				
		WWW www = new WWW (urlimage);

		yield return www;

		crosspromotion_image = www.texture;

		if (www.error == null) 
		{
			GetComponent<GUI_Texture_EntryCrossPromotion>().style_1.normal.background = (Texture2D) crosspromotion_image;
		}
		
		if (random == 1) 
		{
			urltext = "";
		}
		
		if (random == 2) 
		{
			urltext = "";
		}			
		
		if (random == 3) 
		{
			urltext = "";
		}
		
		// Not awaited; Button returns early until this request finishes.
		w = new WWW (urltext);
	}

	public void Button () 
	{
		if (w == null || !w.isDone) 
		{
			return;
		}
		
		audio.Play ();
		
		Controller.showingQuestion = false;
		
		Application.OpenURL (w.text);
		
		Destroy (transform.parent.gameObject);
	}
}
