/*
 * Serializable rectangle given by its min and max corners, both defaulting to zero.
 */
using System;
using UnityEngine;

[Serializable]
public class Boundary
{
	public Vector2 min = Vector2.zero;
	public Vector2 max = Vector2.zero;
}
