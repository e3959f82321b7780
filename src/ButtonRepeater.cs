/*
 * Makes a held UI button fire repeatedly. Pointer down stores the event data, each FixedUpdate
 * submits the button again with it, and pointer up clears it, so clicks repeat at the physics step
 * rate.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

[RequireComponent(typeof(Button))]
public class ButtonRepeater : MonoBehaviour , IPointerDownHandler, IPointerUpHandler {

	[SerializeField]
	private bool isActive;
	
	private Button m_button;
	private PointerEventData m_pointerData;
	
	private void Awake(){
		m_button = transform.GetComponent<Button>();
	}
	
	private void FixedUpdate(){
		if(m_pointerData != null && isActive){
			m_button.OnSubmit(m_pointerData);
		}
	}
	
	public void OnPointerDown(PointerEventData eventData)
	{
		m_pointerData = eventData;
		isActive = true;
	}

	public void OnPointerUp(PointerEventData eventData)
	{
		m_pointerData = null;
		isActive = false;
	}
}
