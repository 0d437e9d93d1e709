// Replacement for the flight model that AeroplaneUserControl2Axis drives, which is not to be had here:
// a small working model, not the original. Move turns its inputs into the plane's state: the throttle
// moves within 0..1, roll and pitch (radians) turn the plane, a bank turns its heading, and the plane
// flies forward at its throttle's speed, climbing or sinking with its pitch.
using System;
using UnityEngine;

public class AeroplaneController : MonoBehaviour
{
    private const float MaxSpeed = 150f;
    private const float MaxAngle = MathF.PI / 2f;
    private float heading;

    public float Throttle { get; private set; }
    public float RollAngle { get; private set; }
    public float PitchAngle { get; private set; }

    public void Move(float rollInput, float pitchInput, float yawInput, float throttleInput, bool airBrakes)
    {
        float step = Time.deltaTime;
        Throttle = Mathf.Clamp(Throttle + throttleInput * step, 0f, 1f);
        RollAngle = Mathf.Clamp(RollAngle + rollInput * step, -MaxAngle, MaxAngle);
        PitchAngle = Mathf.Clamp(PitchAngle + pitchInput * step, -MaxAngle, MaxAngle);
        heading += (yawInput + MathF.Sin(RollAngle)) * step;
        float speed = Throttle * MaxSpeed * (airBrakes ? 0.5f : 1f);
        Vector3 forward = new Vector3(MathF.Sin(heading) * MathF.Cos(PitchAngle), MathF.Sin(PitchAngle), MathF.Cos(heading) * MathF.Cos(PitchAngle));
        transform.position = transform.position + forward * (speed * step);
        float degrees = 180f / MathF.PI;
        transform.localRotation = Quaternion.Euler(-PitchAngle * degrees, heading * degrees, -RollAngle * degrees);
    }
}
