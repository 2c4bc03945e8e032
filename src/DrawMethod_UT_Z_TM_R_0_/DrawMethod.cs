/*
 * Registers a drawing routine under the key "UT_Z_TM_R_0" that builds a lofted solid between two
 * closed rectangular profiles, sized from beam dimensions and two angles in the numeric
 * parameters. The delegate computes each profile's height and lateral offset, lofts the two
 * polylines, deletes them, then rotates and moves the solid into place. Finally it copies every
 * parameter onto the solid as extended data and colors it.
 */
using System;
using System.Collections.Generic;
using Calveren.Plugin;
using System.Drawing;
using System.Web.UI.WebControls;
using MainFormWithIterface;
using Point = Calveren.Plugin.Point;

namespace DrawMethod_UT_Z_TM_R_0
{
    public class DrawMethod_UT_Z_TM_R_0 : IDrawMethod
    {
        public (string[], Action<Dictionary<string, string>, Dictionary<string, double>, List<ulong>>) DrawMethod()
        {
            return (new[] { "UT_Z_TM_R_0" }, (s, d, tempIds) =>
            {
                //获取基础参数
                var H1 = d["TMH1"];
                var L1 = d["TML1"];
                var L2 = d["TML2"];
                var W1 = d["TMW1"];
                var W2 = d["TMW2"];

                //UT型面梁模型

                //偏移量作为外部参数
                var W = d["W"];
                // Dis is added into Alz and subtracted again in the profile Z values; for example
                // with W1 equal to W, Alz is 5 and the near profile's top sits at Z 0.
                var Dis = 5;
                var A = d["P"] * Math.PI / 180;
                var Angles = d["a"] * Math.PI / 180;
                // Each width is divided by cos(|π/2−a|), which stretches it along the slope; at a
                // = 90° the factor is 1 and R1w and R2w are 0.
                double Alz = Dis - (W1 / Math.Cos(Math.Abs(Math.PI / 2 - Angles)) - W /
                    Math.Cos(Math.Abs(Math.PI / 2 - Angles))) * Math.Tan(A);
                double W3 = W1 + W2;
                // Blz drops below Alz by the extra width W2, stretched, times tan(P); with P = 0
                // both equal 5.
                double Blz = Alz - (W3 / Math.Cos(Math.Abs(Math.PI / 2 - Angles)) - W1 /
                    Math.Cos(Math.Abs(Math.PI / 2 - Angles))) * Math.Tan(A);
                double T1 = L1 / Math.Cos(Math.Abs(Math.PI / 2 - Angles));
                double T2 = L2 / Math.Cos(Math.Abs(Math.PI / 2 - Angles));
                double R1w = W1 * Math.Tan(Math.Abs(Math.PI / 2 - Angles));
                double R2w = W3 * Math.Tan(Math.Abs(Math.PI / 2 - Angles));
                //挖矩形孔坐标
                var U1WX = d["x"];
                var U1WY = d["y"];
                var U1WZ = d["z"];
                var U1WSP = d["北偏角"];//U1位置
                var Point11 = new[] {
                    new Point(-W3, -R2w-T2, Blz-Dis),
                    new Point(-W3, -R2w+T1, Blz-Dis),
                    new Point(-W3, -R2w+T1, Blz-Dis-H1),
                    new Point(-W3, -R2w-T2, Blz-Dis-H1)
                    };
                var Point12 = new[] {
                    new Point(-W1, -R1w-T2, Alz-Dis),
                    new Point(-W1, -R1w+T1, Alz-Dis),
                    new Point(-W1, -R1w+T1, Alz-Dis-H1),
                    new Point(-W1, -R1w-T2, Alz-Dis-H1)
                };
                // The polyline and loft calls take the first array element by ref plus a count, so
                // the points must stay in one array; deleting the profiles afterwards leaves only
                // the solid.
                ulong Line11 = CCreateObject.CreatePline(ref Point11[0], Point11.Length, true);
                ulong Line12 = CCreateObject.CreatePline(ref Point12[0], Point12.Length, true);
                ulong[] lines = new[] { Line11, Line12 };
                ulong U1WSolid = CCreateObject.LoftSolid(ref lines[0], lines.Length);
                CCreateObject.ObjectDelete(Line11);
                CCreateObject.ObjectDelete(Line12);
                CCreateObject.ObjectTransform_Z(U1WSolid, U1WSP);//旋转角度制
                CCreateObject.ObjectMove(U1WSolid, new Point(0, 0, 0), new Point(U1WX, U1WY, U1WZ));


                //添加扩展数据
                foreach (var kv in s)
                    Tools.AddXData(U1WSolid, kv.Key, kv.Value);
                foreach (var kv in d)
                    Tools.AddXData(U1WSolid, kv.Key, kv.Value.ToString());


                //挖矩形孔属性
                var color = (Color)new WebColorConverter().ConvertFromString(s["color"]);
                Tools.SetObjectColor(U1WSolid, color.R, color.G, color.B);
            });
        }
    }
}
