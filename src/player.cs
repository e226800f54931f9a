/*
 * Trains an ML-Agents agent to aim raycasts at a target placed at one of a set of positions
 * generated once in Start. Each episode moves the target to a random stored position and zeroes
 * the counters; if the previous episode timed out, the agent is also returned to its start point.
 * Each action turns three continuous values into a ray direction, rewards a hit on an object
 * tagged "target", and ends the episode after more than 10 hits or more than 100 steps.
 * Observations give the agent its own position, the target's, and the offset between them.
 */
using System.Collections.Generic;
using UnityEngine;
using Unity.MLAgents;
using Unity.MLAgents.Actuators;
using Unity.MLAgents.Sensors;
using UnityEngine.Profiling;

public class player : Agent
{
    private Rigidbody rBody;
    public GameObject target;
    public int numOfTargetPosition;
    private List<Vector3> targetPositionList = new List<Vector3>();
    private int step, hit_count;
    /// <summary>
    /// Set by how the last episode ended: true after a timeout so the next episode restarts the
    /// agent, false after enough hits so it keeps its place.
    /// </summary>
    private bool resetNeed;
    // Start is called before the first frame update

    void Start()
    {
        rBody = this.GetComponent<Rigidbody>();
        resetNeed = true;
        creatRandomPosition();
        Debug.Log("START");

    }

    public override void OnEpisodeBegin()
    {
        Debug.Log("EPISODE_BEGUN");
        if (resetNeed == true)
        {
            this.rBody.velocity = Vector3.zero;
            this.transform.localPosition = new Vector3(20, 10, 0);
        }
        // The integer overload of Range excludes its maximum, so i stays within the list; with
        // zero positions the list is empty and the indexing throws.
        int i = UnityEngine.Random.Range(0, numOfTargetPosition);
        target.transform.localPosition = targetPositionList[i];
        step = 0;
        hit_count = 0;
    }

    public override void CollectObservations(VectorSensor sensor)
    {
        sensor.AddObservation(this.transform.localPosition);
        sensor.AddObservation(target.transform.localPosition);
        sensor.AddObservation(target.transform.localPosition - this.transform.localPosition);
    }

    public override void OnActionReceived(ActionBuffers actionBuffers)
    {
        step++;
        Debug.Log("Action");

        Vector3 controlSignal = Vector3.zero;
        Debug.Log(actionBuffers.ContinuousActions[0]);
        // With actions in [-1,1], x lies in [-2,0]; an action of 0 gives x = -1.
        controlSignal.x = -(actionBuffers.ContinuousActions[0] + 1) ;
        controlSignal.y = actionBuffers.ContinuousActions[1] * 2;
        controlSignal.z = actionBuffers.ContinuousActions[2] * 2;
        RaycastHit hit;
        Ray ray = new Ray(this.transform.position, controlSignal);

            // Only the first collider within 50 units counts, so anything in front of the target
            // blocks the hit.
            if (Physics.Raycast(ray, out hit, 50))
            {
                if (hit.collider.gameObject.tag == "target")
                {
                    Debug.Log("HIT");
                    hit_count++;
                    // SetReward replaces rather than adds to this step's reward.
                    SetReward(1f);
                    Debug.DrawRay(ray.origin, ray.direction * 50, Color.red,5f );
                }
                else
                    Debug.DrawRay(ray.origin, ray.direction * 50, Color.blue, 1f);
            }

        // Hits are checked first, so an 11th hit on step 101 ends as a kill, not a timeout.
        if (hit_count > 10)
        {
            resetNeed = false;
            Debug.Log("KILLED");
            ClearAndEndEpisode();
        }
        else if (step > 100)
        {
            resetNeed = true;
            Debug.Log("TIME OUT");
            ClearAndEndEpisode();
        }
    }


    private void ClearAndEndEpisode()
    {
        EndEpisode();
    }

    void OnCollisionEnter(Collision collision)
    {
    }

    public override void Heuristic(in ActionBuffers actionsOut)
    {
        var continuousActionsOut = actionsOut.ContinuousActions;
        continuousActionsOut[0] = Input.GetAxis("Horizontal");
        continuousActionsOut[1] = Input.GetAxis("Vertical");
    }
    private void creatRandomPosition()
    {
        for (int i = 0; i < numOfTargetPosition; i++)
        {
            targetPositionList.Add(new Vector3(UnityEngine.Random.Range(-10, -25), UnityEngine.Random.Range(5, 20), UnityEngine.Random.Range(-7.5f, 7.5f)));

        }
    }

    private void posClamp()
    {
        Vector3 clampRange = this.transform.position;
        clampRange.x = Mathf.Clamp(clampRange.x, 10, 25);
        clampRange.y = Mathf.Clamp(clampRange.y, 0, 20);
        this.transform.position = clampRange;
    }
}
