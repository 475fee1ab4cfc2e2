/*
 * Checks OverlapTester.pointInRectangle on one rectangle covering x 10 to 110 and y 20 to 70, with
 * edges included. It also checks the overload that maps y to screen height minus y before testing.
 */
using UnityEngine;
using Xunit;

public class OverlapTesterTests
{
    static readonly Rect r = new Rect(10, 20, 100, 50);

    [Fact]
    public void PointInRectangleCountsEdgesInsideAndFlipsYForTheScreenHeightOverload()
    {
        Assert.True(OverlapTester.pointInRectangle(r, new Vector2(50, 40)));
        // The far corner itself counts as inside.
        Assert.True(OverlapTester.pointInRectangle(r, new Vector2(110, 70)));
        Assert.False(OverlapTester.pointInRectangle(r, new Vector2(111, 40)));
        Assert.True(OverlapTester.pointInRectangle(r, 10, 20));
        Assert.False(OverlapTester.pointInRectangle(r, 50, 19));
        // y 760 on an 800-high screen is 40 from the top.
        Assert.True(OverlapTester.pointInRectangle(r, new Vector2(50, 760), 800));
        Assert.False(OverlapTester.pointInRectangle(r, new Vector2(50, 40), 800));
    }
}
