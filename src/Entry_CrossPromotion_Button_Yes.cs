/*
 * Opens the link for the entry chosen by Entry_CrossPromotion_Button_Frame, whose static random
 * selects the text URL here.
 */
using UnityEngine;

[System.Serializable]
public class Entry_CrossPromotion_Button_Yes : MonoBehaviour 
{
	public string urltext;
	public WWW w;

	public static string urlimage;
	public static Texture texture;

	public void Start () 
	{
		if (Entry_CrossPromotion_Button_Frame.random == 1) 
		{
			urltext = "";
		}

		if (Entry_CrossPromotion_Button_Frame.random == 2) 
		{
			urltext = "";
		}		

		if (Entry_CrossPromotion_Button_Frame.random == 3) 
		{
			urltext = "";
		}

		w = new WWW (urltext);
	}

	public void Button () 
	{
		// Clicks before the download finishes are ignored, so the link text is read only after
		// loading completes.
		if (!w.isDone) 
		{
			return;
		}

		audio.Play ();

		Controller.showingQuestion = false;

		Application.OpenURL (w.text);

		Destroy (transform.parent.gameObject);
	}
}
