using UnityEngine;

/// <summary>
/// The level's dialogs, on the MainCamera. Success also keeps the level's result: it opens the next
/// level and pays the level's cash.
/// </summary>
public class GameDialogs : MonoBehaviour
{
	public GameObject successDialog, failedDialog, pausedDialog, timesUpDialog;
	// The cash this level pays on success.
	public int levelCash = 500;

	public void Dia_Success()
	{
		successDialog.SetActive(true);
		// Level n is build index n + 2, so finishing it opens level n + 1.
		if (Application.loadedLevel - 1 > PlayerPrefs.GetInt("LevelOpen"))
		{
			PlayerPrefs.SetInt("LevelOpen", Application.loadedLevel - 1);
		}
		PlayerPrefs.SetInt("myCash", PlayerPrefs.GetInt("myCash") + levelCash);
	}

	public void Dia_Failed()
	{
		failedDialog.SetActive(true);
	}

	public void Dia_Paused(bool paused)
	{
		pausedDialog.SetActive(paused);
	}

	public void Dia_TimesUp()
	{
		timesUpDialog.SetActive(true);
	}
}
