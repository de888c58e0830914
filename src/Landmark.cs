/*
 * Plain data record holding a landmark's id, name and world position.
 */
using UnityEngine;

public class Landmark {

	public string landmarkId;
	public string landmarkName;
	public Vector3 position;

	public Landmark(){}
}
