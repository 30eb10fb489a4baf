/*
 * Drives the points component through the host: after one stepped frame, a plus10 message must
 * make its Text read 10.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class EngineTests
{
    public EngineTests() { Host.Reset(); }

    [Fact]
    public void PointsShowPlus10SentByMessage()
    {
        GameObject pointsNo = new GameObject("pointsNo");
        pointsNo.AddComponent<UnityEngine.UI.Text>();
        pointsNo.AddComponent<points>();
        Host.Step(0.02f);
        pointsNo.SendMessage("plus10");
        Assert.Equal("10", pointsNo.GetComponent<UnityEngine.UI.Text>().text);
    }
}
