// Stands in for the zSpace SDK's ZSCore script (the stereo display and head tracking settings):
// it keeps the settings that the scripts give it.
using UnityEngine;

public class ZSCore : MonoBehaviour
{
    bool headTrackingEnabled;
    float headTrackingScale, interPupillaryDistance, stereoLevel, worldScale, fieldOfViewScale;
    float zeroParallaxOffset, nearClip, farClip;

    public void SetHeadTrackingEnabled(bool isEnabled) { headTrackingEnabled = isEnabled; }
    public void SetHeadTrackingScale(float scale) { headTrackingScale = scale; }
    public void SetInterPupillaryDistance(float distance) { interPupillaryDistance = distance; }
    public void SetStereoLevel(float level) { stereoLevel = level; }
    public void SetWorldScale(float scale) { worldScale = scale; }
    public void SetFieldOfViewScale(float scale) { fieldOfViewScale = scale; }
    public void SetZeroParallaxOffset(float offset) { zeroParallaxOffset = offset; }
    public void SetNearClip(float nearClip) { this.nearClip = nearClip; }
    public void SetFarClip(float farClip) { this.farClip = farClip; }
}
