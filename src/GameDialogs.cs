using UnityEngine;

/// <summary>
/// The level's dialogs, opened from the MainCamera by the level scripts.
/// </summary>
public class GameDialogs : MonoBehaviour
{
	public GameObject failedDialog;

	public GameObject successDialog;

	public GameObject timesUpDialog;

	public GameObject pausedDialog;

	public void Dia_Failed()
	{
		this.failedDialog.SetActive(true);
	}

	public void Dia_Success()
	{
		this.successDialog.SetActive(true);
	}

	public void Dia_TimesUp()
	{
		this.timesUpDialog.SetActive(true);
	}

	public void Dia_Paused(bool show)
	{
		this.pausedDialog.SetActive(show);
	}
}
