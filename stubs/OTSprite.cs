// Stand-in for the Orthello 2D framework's sprite: only the alpha the scripts set.
using UnityEngine;

public class OTSprite : MonoBehaviour {
	public float alpha;
}
