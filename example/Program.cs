// Example: plays the engine for ShakeTransform, shaking for args[0] seconds.
using UnityEngine;

var shake = new ShakeTransform();
shake.transform.localPosition = new Vector3(1f, 2f, 3f);
shake.SendMessage("Awake");
shake.enabled = true;
shake.StartShaking(float.Parse(args[0]));
Time.deltaTime = 0.1f;
while (shake.enabled)
{
    shake.SendMessage("Update");
    System.Console.WriteLine(shake.transform.localPosition);
}
