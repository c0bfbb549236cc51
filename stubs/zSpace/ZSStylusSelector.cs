// Stands in for the zSpace SDK's ZSStylusSelector script (the tracked stylus). The host moves the
// stylus object's transform and sets button[] as the device reports them; each Update (run before
// the scripts that read it, as the SDK's execution order has it) takes a new frame of buttons.
using UnityEngine;

public class ZSStylusSelector : MonoBehaviour
{
    public ZSStylusShape stylus;
    public Vector3 hoverPoint;
    public bool[] button = new bool[3];

    bool[] current = new bool[3];
    bool[] previous = new bool[3];

    void Update()
    {
        previous = current;
        current = (bool[])button.Clone();
    }

    public bool GetButtonDown(int buttonId) { return current[buttonId] && !previous[buttonId]; }
    public bool GetButtonUp(int buttonId) { return !current[buttonId] && previous[buttonId]; }
}
