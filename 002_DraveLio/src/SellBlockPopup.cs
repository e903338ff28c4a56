/*
 * Shows a selling-in-progress block with an equipment or unit animation and a localized message.
 * The message changes every m_messageChangeSecond seconds and never repeats the previous one.
 * SetData must run first, as it picks the animation and starts the message coroutine.
 */
using UnityEngine;
using System.Collections;

public class SellBlockPopup : MonoBehaviour 
{
	bool		m_isSellEquipment = false;
	
	public UILabel m_message = null;
	public Animation m_sellEquipmentAni = null; 
	public Animation m_sellUnitAni = null; 

	string[] m_equipmentSellMsg = new string[3] {string.Empty, string.Empty, string.Empty};
	string[] m_unitSellMsg = new string[3] {string.Empty, string.Empty, string.Empty};

	public float m_messageChangeSecond = 3f;
	int m_prevIndex = 0;

	public void SetData(bool isSellEquipment)
	{
		// -1 matches no index, so the first pick may be any of 1 to 5.
		m_prevIndex = -1;

		m_isSellEquipment = isSellEquipment;

		if( isSellEquipment ) {
			m_sellEquipmentAni.gameObject.SetActive(true);
			m_sellEquipmentAni.Play();
			
			m_sellUnitAni.gameObject.SetActive(false);

		} else {
			m_sellEquipmentAni.gameObject.SetActive(false);
			
			m_sellUnitAni.gameObject.SetActive(true);
			m_sellUnitAni.Play();
		}

		StartCoroutine(ChangeRandomMessage());
	}

	public IEnumerator ChangeRandomMessage()
	{
		// Runs until the component's object is destroyed, which stops the coroutine.
		while(true)
		{
			int randomIndex = 0;
			while(true)
			{
				// Range with int bounds excludes the top, giving 1 to 5. Redrawing until the value
				// differs from the last means that, for example, 3 is never followed by 3.
				randomIndex = Random.Range(1, 6);
				if( randomIndex != m_prevIndex ) {
					break;
				}
			}

			if(m_isSellEquipment){
				m_message.text = LocalizationManager.Instance.GetString(Util.GetGridItemName("SYS_equipmentsell_delay", randomIndex));
			}else{
				m_message.text = LocalizationManager.Instance.GetString(Util.GetGridItemName("SYS_herosell_delay", randomIndex));
			}

			m_prevIndex = randomIndex;


			yield return new WaitForSeconds(m_messageChangeSecond);
		}
	}
}
