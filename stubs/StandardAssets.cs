// Stand-ins for Unity's Standard Assets (SmoothFollow, the MotionBlur image effect) and the AI-driving asset
// (AIDriverController, AIRespawnController): the fields the game sets; the follow camera really follows.
using UnityEngine;

public class SmoothFollow : MonoBehaviour
{
	public Transform target;
	public float distance = 10;
	public float height = 5;

	void LateUpdate()
	{
		if (target) transform.position = target.position - target.forward * distance + Vector3.up * height;
	}
}

public class MotionBlur : MonoBehaviour { }

public class AIDriverController : MonoBehaviour
{
	public int currentWaypoint;
}

public class AIRespawnController : MonoBehaviour
{
	public float timeTillRespawn = 5;
}
