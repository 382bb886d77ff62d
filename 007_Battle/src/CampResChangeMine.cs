/*
 * Confirmation dialog. Init stores a CampResEntry and a zone ID, OK forwards that zone to the
 * entry, and Cancel only hides the dialog.
 */
using UnityEngine;

public class CampResChangeMine : MonoBehaviour 
{
	private CampResEntry m_campResEntry = null;
	private uint m_zoneId = 0;

	public void Init(CampResEntry crw, uint zoneId)
	{
		m_campResEntry = crw;
		m_zoneId=zoneId;
	}

	public void ClickOK()
	{
		Game.GetAudioManager().PlayUIAudio(1001);
		if(m_campResEntry != null)
		{
			m_campResEntry.ClickChangeMineOk(m_zoneId);
		}
	}
	
	public void ClickCancel()
	{
		Game.GetAudioManager().PlayUIAudio(1001);
		gameObject.SetActive(false);
	}
}
