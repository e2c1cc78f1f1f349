/*
 * Forces this object's material into the renderQueue set in the inspector. Start finds the
 * object's Renderer, or otherwise its particle system's. Each Update swaps in a fresh copy of the
 * shared material with that queue and destroys the previous copy, and OnDestroy frees the last
 * one.
 */
using UnityEngine;

public class SetRenderQueue : MonoBehaviour {
	
	//web url http://docs.unity3d.com/ScriptReference/Rendering.RenderQueue.html
	
	public int renderQueue;
	private Material mMat;
	private Renderer ren;
	// Use this for initialization
	void Start () {
		ren = renderer;
		
		if(ren == null){
			ParticleSystem part = GetComponent<ParticleSystem>();
			if(part != null){
				ren = part.renderer;
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(ren != null){
			Material oldMat = mMat;
			mMat = new Material(ren.sharedMaterial);
			mMat.renderQueue = renderQueue;
			ren.material=mMat;
			if(oldMat != null){
				Object.Destroy(oldMat);
			}
		}
	}
	
	void OnDestroy(){
		if(mMat!=null){
			Object.Destroy(mMat);	
		}
	}
}
