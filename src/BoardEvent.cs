/*
 * A component whose constructor, Start and Update are all empty.
 */
using UnityEngine;

[System.Serializable]
public class BoardEvent : MonoBehaviour {
	public BoardEvent() {
	}
	public virtual void Start() {
	}
	public virtual void Update() {
	}
}
