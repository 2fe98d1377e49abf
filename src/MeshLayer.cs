/*
 * Applies layerID and layerOrder to this renderer's sorting at Start, including in edit mode.
 */
using UnityEngine;
[ExecuteInEditMode]
public class MeshLayer : MonoBehaviour {
	public int layerID;
	public int layerOrder;

	void Start(){
		GetComponent<Renderer>().sortingLayerID = layerID;
		GetComponent<Renderer>().sortingOrder = layerOrder;
		
	}
	void Update () {
	
	}
}
