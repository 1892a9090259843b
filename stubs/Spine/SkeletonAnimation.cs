// Stand-in for Spine's SkeletonAnimation (Spine runtime): the animation it is told to play, nothing drawn.
using UnityEngine;

public class SkeletonAnimation : MonoBehaviour
{
    public string AnimationName;
    public bool loop;

    public void Reset()
    {
    }
}
