// Stand-in for NGUI's TweenPosition: no motion is computed.
using UnityEngine;

public class TweenPosition : MonoBehaviour
{
    public bool playingForward;

    public void PlayForward() => playingForward = true;
}
