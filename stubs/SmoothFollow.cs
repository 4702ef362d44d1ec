/*
 * Stand-in of the SmoothFollow camera script of Unity's standard assets: the game only declares a
 * field of it.
 */
public class SmoothFollow : UnityEngine.MonoBehaviour {}
