using UnityEngine;

/// <summary>
/// Contains information about single cell
/// </summary>
public struct TerrainPathCell
{

	/// <summary>
	/// As a struct, editing a copy taken from a collection leaves the stored cell unchanged.
	/// </summary>
	public float heightAtCell;

	/// <summary>
	/// Local position of cell for renderer (or world position for engine)
	/// </summary>
	public Vector2 position;

	/// <summary>
	/// Path cell added or removed
	/// </summary>
	public bool isAdded;
}
