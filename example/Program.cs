/*
 * Creates the plug-in, prints its names joined by commas, then sorts key=value arguments into
 * numeric and text dictionaries and calls the plug-in's draw action with them and an empty id
 * list.
 */
using System;
using System.Collections.Generic;
using MainFormWithIterface;

class Program
{
    // Does the host's part: runs the plug-in's action on key=value arguments
    static void Main(string[] args)
    {
        IDrawMethod plugin = new DrawMethod_UT_Z_TM_R_0.DrawMethod_UT_Z_TM_R_0();
        var (names, draw) = plugin.DrawMethod();
        Console.WriteLine(string.Join(",", names));
        var s = new Dictionary<string, string>();
        var d = new Dictionary<string, double>();
        foreach (var arg in args)
        {
            // A split count of 2 keeps later '=' signs in the value, so "k=a=b" gives key "k" and
            // value "a=b".
            var kv = arg.Split(new[] { '=' }, 2);
            if (kv.Length < 2)
                continue;
            // A value that parses as a double goes only into the numeric dictionary, and a
            // repeated key keeps its last value.
            if (double.TryParse(kv[1], out var number))
                d[kv[0]] = number;
            else
                s[kv[0]] = kv[1];
        }
        draw(s, d, new List<ulong>());
    }
}
