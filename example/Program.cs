// Does the engine's part. Arguments: the Horizontal and Vertical axes, the bullet force multiplier.
using UnityEngine;

// The first two arguments become the axis values; float.Parse throws if either is missing or not a
// number.
Input.axes["Horizontal"] = float.Parse(args[0]);
Input.axes["Vertical"] = float.Parse(args[1]);

var target = new GameObject { tag = "target" };
target.AddComponent<Collider>();
var agent = new GameObject();
agent.AddComponent<Rigidbody>();
var script = agent.AddComponent<player>();
script.target = target;
script.numOfTargetPosition = 5;
// SendMessage calls Start by name, so setup runs before any decision is requested.
agent.SendMessage("Start");
// Requests 250 decisions in a row with the same axis input.
for (int i = 0; i < 250; i++)
    script.RequestDecision();

var bullet = new GameObject();
var body = bullet.AddComponent<Rigidbody>();
// The third argument must parse as an integer.
bullet.AddComponent<bulletControl>().bulletForceMultiplier = int.Parse(args[2]);
bullet.SendMessage("Start");
Debug.Log("Bullet force: " + body.force);
