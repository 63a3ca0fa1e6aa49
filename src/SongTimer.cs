/*
 * Redraws a circle of the given radius in the XY plane on the attached LineRenderer every frame,
 * so changes to radius or ThetaScale show at once.
 */
using UnityEngine;


public class SongTimer : MonoBehaviour {
	
		private int Size;
		private LineRenderer LineDrawer;
		private float Theta;
		public float ThetaScale = 0.01F;
		public float radius = 3;
	// Use this for initialization
	void Start () 
	{
		LineDrawer = GetComponent<LineRenderer>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		Theta = 0F;
		// ThetaScale 0.01 gives 101 vertices; the last lands one step past 2π, on the first point,
		// closing the ring.
		Size = (int)((1F/ThetaScale) + 1F);
		LineDrawer.SetVertexCount(Size);
		for(int i = 0; i < Size; i++)
		{
			Theta += 2 * Mathf.PI * ThetaScale;
			float x = radius * Mathf.Cos(Theta);
			float y = radius * Mathf.Sin(Theta);
			LineDrawer.SetPosition(i, new Vector3(x,y,0));
		}
	}
}
