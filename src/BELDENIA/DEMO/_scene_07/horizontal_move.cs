/*
 * Every frame, starts an iTween MoveBy on this object by speed over time.
 */
using UnityEngine;
public class horizontal_move : MonoBehaviour
{
    public Vector3 speed;
    public float time;
    private void Start()
    {
    }
    private void Update()
    {
        iTween.MoveBy(gameObject, speed, time);
    }
}
