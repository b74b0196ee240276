/*
 * A click hides every panel in deActivePanel first and only then shows activePanel and
 * panelWindow, so activePanel ends up shown even if it is also in that list.
 */
using UnityEngine;

public class MakeUpBtnController : MonoBehaviour
{
	public GameObject activePanel;

	public GameObject[] deActivePanel;

	public GameObject panelWindow;

	private void OnClick()
	{
		foreach (GameObject panel in this.deActivePanel)
		{
			panel.SetActive(false);
		}
		this.activePanel.SetActive(true);
		this.panelWindow.SetActive(true);
	}
}
