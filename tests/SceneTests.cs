/*
 * Each test builds a new Scene, types lines into it and checks the text Show prints: which tree a
 * button loads, node labels, positions and colours, and the camera after dragging and scrolling.
 */
using UnityEngine;
using Xunit;

public class SceneTests
{
    readonly Scene scene = new Scene();

    string Type(string line)
    {
        scene.Type(line);
        return scene.Show();
    }

    [Fact]
    public void ClickReplacesTheTreeWithTheChosenOne()
    {
        // A second tree is loaded first so the check shows that button1 replaces it.
        Type("button6");
        var lines = Type("button1").Split('\n');
        Assert.Equal("Result of tree1", lines[0]);
        Assert.Equal(11, lines.Length); // 3 nodes, 2 threshold texts, 4 lines
        Assert.Contains("<30.50 (-50.00, -4.65, 0.00) Color { r = 0, g = 1, b = 0 }", lines);
    }

    [Fact]
    public void LeafColourTellsYesFromNo()
    {
        var shown = Type("button1");
        Assert.Contains("yes (-100.00, -9.29, 0.00) Color { r = 0.5, g = 0, b = 0 }", shown);
        Assert.Contains("no (100.00, -9.29, 0.00) Color { r = 0, g = 0.5, b = 0 }", shown);
    }

    [Fact]
    public void DeepLevelsShowTheBareThresholdUnderTheNode()
    {
        var shown = Type("button6");
        Assert.Contains("<2.00 (60.10, -48.21, 0.00)", shown);
        // The leading newline checks that this label starts its line with no sign.
        Assert.Contains("\n3.00 (56.56, -54.34, 0.00)", shown);
        Assert.DoesNotContain(">3.00", shown);
    }

    [Fact]
    public void DragMovesTheCamera() => Assert.EndsWith("camera (-8.00, -4.00, 0.00) 5", Type("drag 100 50"));

    [Fact]
    public void ScrollZoomsWithinOneToSixty()
    {
        // The size carries over between steps; the last two steps end at the bounds 1 and 60.
        Assert.EndsWith(" 3", Type("scroll 0.25"));
        Assert.EndsWith(" 1", Type("scroll 1"));
        Assert.EndsWith(" 60", Type("scroll -20"));
    }

    [Fact]
    public void ExitQuits()
    {
        var quit = false;
        Application.quitting += () => quit = true;
        Type("exit");
        Assert.True(quit);
    }
}
