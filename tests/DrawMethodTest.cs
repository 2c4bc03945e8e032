/*
 * Runs the plug-in's draw action on fixed parameters while the console is captured, then checks
 * the reported names and the printed points, extra data and color of object 3, and finally invokes
 * the example program's entry point through reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using MainFormWithIterface;
using Xunit;

public class DrawMethodTest
{
    [Fact]
    public void DrawsTurnedMovedSolidWithXDataAndColor()
    {
        IDrawMethod plugin = new DrawMethod_UT_Z_TM_R_0.DrawMethod_UT_Z_TM_R_0();
        var (names, draw) = plugin.DrawMethod();
        var output = new StringWriter();
        // Output is redirected before drawing so that each line the stubs print is collected in
        // output.
        Console.SetOut(output);
        draw(new Dictionary<string, string> { ["color"] = "#FF8000" }, new Dictionary<string, double>
        {
            ["TMH1"] = 100, ["TML1"] = 200, ["TML2"] = 300, ["TMW1"] = 50, ["TMW2"] = 60, ["W"] = 10,
            ["P"] = 10, ["a"] = 60, ["x"] = 1000, ["y"] = 2000, ["z"] = 500, ["北偏角"] = 30
        }, new List<ulong>());
        var text = output.ToString();
        Assert.Equal(new[] { "UT_Z_TM_R_0" }, names);
        // Each point is printed by Point.ToString, rounded to at most three decimals.
        Assert.Contains("move 3: (1109.697,1590,479.64) (821.021,2090,479.64) (821.021,2090,379.64) (1109.697,1590,379.64) " +
            "(1144.338,1650,491.856) (855.662,2150,491.856) (855.662,2150,391.856) (1144.338,1650,391.856)", text);
        Assert.Contains("xdata 3: color=#FF8000", text);
        Assert.Contains("xdata 3: 北偏角=30", text);
        // The hex color text "#FF8000" is expected back as the bytes 255, 128 and 0.
        Assert.Contains("color 3: 255,128,0", text);
        // the example start skips an argument without '='
        System.Reflection.Assembly.Load("example").EntryPoint.Invoke(null, new object[] { "-v color=Red TMH1=1 TML1=1 TML2=1 TMW1=1 TMW2=1 W=1 P=0 a=90 x=0 y=0 z=0 北偏角=0".Split(' ') });
    }
}
