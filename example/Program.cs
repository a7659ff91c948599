/*
 * Builds a 2x2 tray of points and a robot with a main point list plus a "Pick" list. It stores
 * them in RobotCarrierData and RobotControlData, then edits and prints them through those stores
 * by name, slot and type.
 */
using System;
using System.Collections.Generic;
using RobotDataN;

// 帳籃: 2 columns x 2 rows, filled row by row
RobotCarrierPos tray = new RobotCarrierPos { Name = "TrayA", XLength = 2, YLength = 2 };
for (int i = 0; i < 4; i++)
{
    // Slot i sits at column i % 2 and row i / 2, so i = 3 gives column 1, row 1 at X 110, Y 210.
    tray.AddRobotPos(new RobotPos { RbPosX = 100 + 10 * (i % 2), RbPosY = 200 + 10 * (i / 2), RbPosZ = 50, RbPosU = 0 });
}

RobotCarrierData carriers = new RobotCarrierData();
carriers.SetRobotPos(tray);
// Overwrites slot (1,1), the fourth one added, so the loop below prints it as X 111, Y 211.
carriers.SetRobotPos("TrayA", 1, 1, new RobotPos { RbPosX = 111, RbPosY = 211, RbPosZ = 45, RbPosU = 90, Remark = "taught again" });

Console.WriteLine($"Trays: {carriers.RobotCarrierPosTypeCount()}");
for (int y = 0; y < 2; y++)
{
    for (int x = 0; x < 2; x++)
    {
        Print($"TrayA ({x},{y})", carriers.GetRobotPos("TrayA", x, y));
    }
}

// Robot 點位: one robot with a main list and one Type list
RobotControlPosAll robot = new RobotControlPosAll { _name = "Robot1" };
robot._robotAllPos.Name = "Robot1";
RobotControlPos pick = new RobotControlPos { Name = "Robot1", Type = "Pick" };
pick.AddRobotPos(new RobotPos { RbPosX = 10, RbPosY = 20, RbPosZ = 30, RbPosU = 0, Remark = "pick" });
robot._robotControlPos.Add(pick);

RobotControlData control = new RobotControlData();
control.SetRobotControlData(new List<RobotControlPosAll> { robot });
control.AddRobotPos("Robot1", new RobotPos { RbPosX = 0, RbPosY = 0, RbPosZ = 100, RbPosU = 0, Remark = "home" });
control.AddRobotPos("Robot1", new RobotPos { RbPosX = 5, RbPosY = 5, RbPosZ = 100, RbPosU = 0, Remark = "wrong" });
control.AddRobotPos("Robot1", new RobotPos { RbPosX = 50, RbPosY = 60, RbPosZ = 80, RbPosU = 45, Remark = "place" });
// Index 1 is the "wrong" point added second, which leaves home then place in the main list.
control.RemovePos("Robot1", 1);

foreach (RobotPos p in control.GetRobotControlData("Robot1")._robotAllPos.GetRobotPos())
{
    Print("Robot1", p);
}
foreach (RobotPos p in control.GetRobotControlData("Robot1", "Pick").GetRobotPos())
{
    Print("Robot1/Pick", p);
}

static void Print(string label, RobotPos p)
{
    Console.WriteLine($"{label}: X={p.RbPosX} Y={p.RbPosY} Z={p.RbPosZ} U={p.RbPosU} {p.Remark}");
}
