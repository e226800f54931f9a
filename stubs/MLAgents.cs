// Plain stand-in for ML-Agents, served by no registry: an agent stepped as in Heuristic Only mode.
using UnityEngine;
using Unity.MLAgents.Actuators;
using Unity.MLAgents.Sensors;

namespace Unity.MLAgents
{
    public class Agent : MonoBehaviour
    {
        public float reward;
        public int CompletedEpisodes;
        public VectorSensor sensor;

        public virtual void OnEpisodeBegin() { }
        public virtual void CollectObservations(VectorSensor sensor) { }
        public virtual void OnActionReceived(ActionBuffers actionBuffers) { }
        public virtual void Heuristic(in ActionBuffers actionsOut) { }

        // Replaces this step's reward.
        public void SetReward(float reward) => this.reward = reward;

        public void EndEpisode()
        {
            CompletedEpisodes++;
            OnEpisodeBegin();
        }

        // One step; the first begins the first episode.
        public void RequestDecision()
        {
            if (sensor == null)
                OnEpisodeBegin();
            reward = 0;
            sensor = new VectorSensor();
            CollectObservations(sensor);
            // Actions are read and applied within this call, whereas ML-Agents only queues the
            // request and acts at the Academy's next step.
            var actions = new ActionBuffers();
            Heuristic(actions);
            OnActionReceived(actions);
        }
    }
}

namespace Unity.MLAgents.Actuators
{
    public class ActionBuffers
    {
        public float[] ContinuousActions = new float[3];
    }
}

namespace Unity.MLAgents.Sensors
{
    public class VectorSensor
    {
        public List<float> observations = new List<float>();
        public void AddObservation(Vector3 observation) => observations.AddRange(new[] { observation.x, observation.y, observation.z });
    }
}
