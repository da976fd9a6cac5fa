/*
 * Drives the library's vector, matrix, rectangle, placement and priority wrappers as a caller
 * would and prints what each returns. Each wrapper lives in its own using block, so it is disposed
 * right after its values are printed.
 */
using System;
using NestBridge;

// Uses the library as a caller would and prints what it computed.
using (var vect = new Vector2DEx(3, 4))
{
    Console.WriteLine($"vector (3, 4): length {vect.Length()}, angle {vect.Angle():F4}");
    vect.SetAngle(Math.PI / 2);
    Console.WriteLine($"turned to 90 degrees: ({vect.X():F4}, {vect.Y():F4})");
}

using (var mat = new Matrix2DEx())
{
    mat.RotateByPt(1, 1, Math.PI);
    // The label reads entries (0, 2) and (1, 2) as where the origin lands: a half turn about (1,
    // 1) takes (0, 0) to (2, 2).
    Console.WriteLine($"(0, 0) turned half a turn about (1, 1): ({mat.GetMatVal(0, 2):F4}, {mat.GetMatVal(1, 2):F4})");
}

using (var rect = new Rect2DEx(2, 10, 1.5, 4))
{
    Console.WriteLine($"rectangle x 2..10, y 1.5..4: width {rect.GetWidth()}, height {rect.GetHeight()}");
}

using (var pmt = new PartPmtEx())
{
    pmt.SetRowCount(3);
    pmt.SetColCount(2);
    Console.WriteLine($"placement of 3 rows x 2 columns: grid {pmt.IsGrid()}");
}

using (var priority = NestPriorityEx.MaxPriority())
{
    Console.WriteLine($"highest nest priority: {priority.GetVal()}");
}
