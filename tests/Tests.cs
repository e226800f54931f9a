/*
 * Runs game scripts over the stubs: a bullet pushed at Start, and an agent stepped by hand with a
 * fixed Vertical axis, checking its observations, rewards, episode count and reset state.
 */
using UnityEngine;
using Xunit;

public class Tests
{
    [Fact]
    public void BulletIsPushedOnceAlongItsForward()
    {
        var bullet = new GameObject();
        bullet.transform.forward = new Vector3(1, 0, 0);
        var body = bullet.AddComponent<Rigidbody>();
        bullet.AddComponent<bulletControl>().bulletForceMultiplier = 3;
        bullet.SendMessage("Start");
        // Forward (1,0,0) times 3 gives (3,0,0); the stub sums forces, so a second push would
        // double it.
        Assert.Equal(new Vector3(3, 0, 0), body.force);
    }

    [Fact]
    public void AgentEpisodesEndOnTheEleventhHitOrByTimeout()
    {
        Input.axes["Vertical"] = 0.2f;
        var target = new GameObject { tag = "target" };
        target.AddComponent<Collider>();
        var agent = new GameObject();
        var body = agent.AddComponent<Rigidbody>();
        var script = agent.AddComponent<player>();
        script.target = target;
        script.numOfTargetPosition = 5;
        agent.SendMessage("Start");

        script.RequestDecision();
        Vector3 position = target.transform.position;
        Assert.Equal(new Vector3(20, 10, 0), agent.transform.position);
        // Agent position, then target position, then target minus agent.
        Assert.Equal(new[] { 20, 10, 0, position.x, position.y, position.z, position.x - 20, position.y - 10, position.z }, script.sensor.observations);

        // Vertical 0.2 aims the ray through the target.
        agent.transform.position = new Vector3(15, 10, 0);
        target.transform.position = new Vector3(5, 14, 0);
        // Each of the eleven hits gives a reward of exactly 1.
        for (int hit = 1; hit <= 11; hit++)
        {
            script.RequestDecision();
            Assert.Equal(1f, script.reward);
        }
        Assert.Equal(new Vector3(15, 10, 0), agent.transform.position);

        body.velocity = new Vector3(1, 1, 1);
        // Steps 1 to 100 keep one completed episode; step 101 completes a second and leaves the
        // agent at its start position with zero velocity.
        for (int step = 1; step <= 101; step++)
        {
            script.RequestDecision();
            Assert.Equal(step < 101 ? 1 : 2, script.CompletedEpisodes);
        }
        Assert.Equal(new Vector3(20, 10, 0), agent.transform.position);
        Assert.Equal(Vector3.zero, body.velocity);
    }
}
