// Stand-in for the CAD host's plug-in API (Calveren.Plugin) and the main form's IDrawMethod: keeps each object's points and prints each call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace MainFormWithIterface
{
    public interface IDrawMethod
    {
        (string[], Action<Dictionary<string, string>, Dictionary<string, double>, List<ulong>>) DrawMethod();
    }
}

namespace Calveren.Plugin
{
    public struct Point
    {
        public double X, Y, Z;

        public Point(double x, double y, double z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public override string ToString() => $"({X:0.###},{Y:0.###},{Z:0.###})";
    }

    public static class CCreateObject
    {
        static readonly Dictionary<ulong, Point[]> objects = new Dictionary<ulong, Point[]>();
        static ulong last;

        static unsafe T[] Read<T>(ref T first, int count) where T : unmanaged
        {
            var items = new T[count];
            fixed (T* p = &first)
            {
                for (var i = 0; i < count; i++)
                    items[i] = p[i];
            }
            return items;
        }

        static ulong Set(string what, ulong id, IEnumerable<Point> points)
        {
            objects[id] = points.ToArray();
            Console.WriteLine($"{what} {id}: {string.Join(" ", objects[id])}");
            return id;
        }

        public static ulong CreatePline(ref Point first, int count, bool closed) => Set("pline", ++last, Read(ref first, count));

        public static ulong LoftSolid(ref ulong first, int count) => Set("loft", ++last, Read(ref first, count).SelectMany(id => objects[id]));

        public static void ObjectDelete(ulong id)
        {
            objects.Remove(id);
            Console.WriteLine($"delete {id}");
        }

        public static void ObjectTransform_Z(ulong id, double angle)
        {
            var r = angle * Math.PI / 180;
            Set("turn", id, objects[id].Select(p => new Point(p.X * Math.Cos(r) - p.Y * Math.Sin(r), p.X * Math.Sin(r) + p.Y * Math.Cos(r), p.Z)));
        }

        public static void ObjectMove(ulong id, Point from, Point to) => Set("move", id, objects[id].Select(p => new Point(p.X + to.X - from.X, p.Y + to.Y - from.Y, p.Z + to.Z - from.Z)));
    }

    public static class Tools
    {
        public static void AddXData(ulong id, string key, string value) => Console.WriteLine($"xdata {id}: {key}={value}");

        public static void SetObjectColor(ulong id, byte r, byte g, byte b) => Console.WriteLine($"color {id}: {r},{g},{b}");
    }
}
