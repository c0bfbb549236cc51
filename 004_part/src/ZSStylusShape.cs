/*
 * Base component for a stylus shape whose listed objects change color on hover. Hover begin
 * applies the hovered color and hover end restores the default. The other hover and drag callbacks
 * do nothing unless a subclass overrides them.
 */
using UnityEngine;

public abstract class ZSStylusShape : MonoBehaviour
{
	public GameObject[] m_colorCodedObjects;
	protected Color m_color;
	public Color m_defaultColor = Color.white;
	public Color m_hoveredColor = Color.green;
	protected Vector3 m_hotSpot = Vector3.zero;

	public virtual Color color
	{
		get { return m_color; }
		set
		{
			// Each listed object needs a Renderer, because the color is written as the emission
			// color on that renderer's material.
			foreach (GameObject o in m_colorCodedObjects)
				o.GetComponent<Renderer>().material.SetColor("_Emission", value);
			m_color = value;
		}
	}

	public virtual Vector3 hotSpot
	{
		get { return m_hotSpot; }
	}

	public virtual void OnHoverBegin(GameObject gameObject, Vector3 point)
	{
		color = m_hoveredColor;
	}

	public virtual void OnHoverStay(GameObject gameObject, Vector3 point)
	{
	}

	public virtual void OnHoverEnd(GameObject gameObject)
	{
		color = m_defaultColor;
	}

	public virtual void OnDragBegin(GameObject gameObject)
	{
	}

	public virtual void OnDragEnd(GameObject[] gameObjects)
	{
	}
}
