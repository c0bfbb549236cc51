/*
 * Lets stylus buttons manipulate the scene object named CenterCube: the drag button rotates it
 * from mouse movement, and the translate button moves it by the stylus's own motion. A button
 * press records the starting state and the mode. Each Update then applies that frame's movement to
 * every focus object. A release sends OnDragEnd to those objects and to the stylus, clears the
 * lists and resets the mode.
 */
using UnityEngine;
using System.Collections.Generic;

[RequireComponent(typeof(ZSStylusShape))]
[RequireComponent(typeof(Rigidbody))]
	public class ZSStylusCameraDrag : MonoBehaviour
	{
	public int m_dragButton = 1;
	public int m_translateButton = 2;

	private enum ButtonState
	{
		ONE,
		TWO,
		NONE
	}
	
	private Vector3 m_contactPoint;
	private ZSStylusSelector m_stylusSelector;
	private List<GameObject> m_focusObjects = new List<GameObject>();
	private Dictionary<GameObject, Vector3> m_focusOffsets = new Dictionary<GameObject, Vector3>();
	private Dictionary<GameObject, Quaternion> m_focusRotations = new Dictionary<GameObject, Quaternion>();
	private bool isDraggable = true;
	private ZSCore m_zsCore;
	private GameObject centerCube;
	private GameObject originCube;
	private bool yRotation;
	private bool xRotation;
	private Vector3 m_stylusStartLoc;
	private Vector3 m_stylusLastPos;

		/// <summary>
		/// ONE selects rotation and TWO selects translation in Update; NONE follows a release.
		/// </summary>
		private ButtonState buttonState = ButtonState.NONE;

		void Awake()
		{		
		// Objects named ZSStylus and ZSCore must exist, since GetComponent is called on each
		// lookup result.
		m_stylusSelector = GameObject.Find("ZSStylus").GetComponent<ZSStylusSelector>();
		m_zsCore = GameObject.Find("ZSCore").GetComponent<ZSCore>();
		centerCube = GameObject.Find ("CenterCube");
		yRotation = false;
		xRotation = false;

	}

		void Update()
		{
		if (m_stylusSelector.GetButtonDown(m_dragButton)) {
			
			m_contactPoint = m_stylusSelector.hoverPoint;
			m_focusObjects.Add(centerCube);
			
			Quaternion inverseRotation = Quaternion.Inverse(transform.rotation);
			m_focusOffsets[centerCube] = centerCube.transform.position;
			m_focusRotations[centerCube] = inverseRotation * centerCube.transform.rotation;
			
			m_stylusStartLoc = transform.position;

		
			// In rotation mode the last position is a mouse position in pixels; translation mode
			// stores the stylus world position instead.
			m_stylusLastPos = Input.mousePosition;
			centerCube.SendMessage("OnDragBegin", SendMessageOptions.DontRequireReceiver);
			buttonState = ButtonState.ONE;
			yRotation = false;
			xRotation = false;
			
		} else if (m_stylusSelector.GetButtonDown(m_translateButton)) {
			m_contactPoint = m_stylusSelector.hoverPoint;
			m_focusObjects.Add(centerCube);
			m_focusOffsets[centerCube] = centerCube.transform.position;
			
			m_stylusStartLoc = transform.position;
			m_stylusLastPos = transform.position;
			centerCube.SendMessage("OnDragBegin", SendMessageOptions.DontRequireReceiver);
			buttonState = ButtonState.TWO;
			
		}
		//move their relative positions the same amount
		if (m_stylusSelector.GetButtonUp(m_dragButton) || m_stylusSelector.GetButtonUp(m_translateButton)) {
			foreach (GameObject go in m_focusObjects) {
				go.SendMessage("OnDragEnd", SendMessageOptions.DontRequireReceiver);
			}
			m_stylusSelector.stylus.OnDragEnd(m_focusObjects.ToArray());
			m_focusObjects.Clear();
			m_focusOffsets.Clear();
			m_focusRotations.Clear();
			buttonState = ButtonState.NONE;
			yRotation = false;
			xRotation = false;
		}
		foreach (GameObject go in m_focusObjects) {
			//do translation dragging
			if(buttonState == ButtonState.TWO){
				// Shifts the object by the stylus's movement since the previous frame.
				Vector3 offset = m_stylusLastPos- transform.position;
				go.transform.position = go.transform.position - offset;
				m_stylusLastPos = transform.position;			
			}
			//else do rotational dragging
			else {
				Vector3 offset = (m_stylusLastPos - Input.mousePosition) / 500;
				print (Time.deltaTime + " offsET: " + offset);
				
				// An axis locks only after a single frame moves the mouse more than 50 pixels (0.1
				// × 500) along it; until then the offset is zeroed and nothing turns. Example: a
				// 60-pixel leftward move gives offset.x 0.12 and locks x rotation. The y test runs
				// second, so it wins when both pass.
				if(Mathf.Abs(offset.x)>0.1){
					xRotation = true;
					yRotation = false;
				}
				if(Mathf.Abs(offset.y)>0.1){
					xRotation = false;
					yRotation = true;
				}
				offset = new Vector3((xRotation)?offset.x:0,(yRotation)?offset.y:0,0);
				go.transform.RotateAround(Camera.main.transform.right, -offset.y);
				go.transform.RotateAround(Vector3.up, offset.x);
				m_stylusLastPos = Input.mousePosition;
			}			
		}
		}
	}
