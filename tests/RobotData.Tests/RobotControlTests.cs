/*
 * Tests RobotControlData, which keeps one entry per robot name, each with a main point list and
 * lists keyed by Type. Every case starts from Data(), and Xs reduces a list to its X values so
 * order and content can be compared. Unknown names and types read as empty entries, and writes to
 * them are dropped.
 */
using System.Collections.Generic;
using System.Linq;
using RobotDataN;
using Xunit;

public class RobotControlTests
{
    static RobotControlPos List(string type, params double[] xs)
    {
        RobotControlPos list = new RobotControlPos { Name = "R1", Type = type };
        foreach (double x in xs)
        {
            list.AddRobotPos(new RobotPos { RbPosX = x });
        }
        return list;
    }

    static RobotControlData Data()
    {
        // R1 starts with main points 1, 2, 3, a Pick list of 10, 11, 12 and a Place list of 20.
        RobotControlPosAll robot = new RobotControlPosAll { _name = "R1", _robotAllPos = List("", 1, 2, 3) };
        robot._robotControlPos.Add(List("Pick", 10, 11, 12));
        robot._robotControlPos.Add(List("Place", 20));
        RobotControlData data = new RobotControlData();
        data.SetRobotControlData(new List<RobotControlPosAll> { robot });
        return data;
    }

    static double[] Xs(RobotControlPos list) => list.GetRobotPos().Select(p => p.RbPosX).ToArray();

    [Fact]
    public void PointsAreAddedRemovedAndReadByNameAndType()
    {
        RobotControlData data = Data();
        data.AddRobotPos("R1", new RobotPos { RbPosX = 4 });
        // R2 has no entry, so this add is dropped and the single R1 entry remains.
        data.AddRobotPos("R2", new RobotPos { RbPosX = 5 });
        // Removes index 1 of the main list (X 2), then index 0 of Pick (X 10), giving 1, 3, 4 and
        // 11, 12.
        data.RemovePos("R1", 1);
        data.RemovePos("R1", "Pick", 0);

        Assert.Equal(new double[] { 1, 3, 4 }, Xs(data.GetRobotControlData("R1")._robotAllPos));
        Assert.Equal(new double[] { 11, 12 }, Xs(data.GetRobotControlData("R1", "Pick")));
        Assert.Equal(new double[] { 20 }, Xs(data.GetRobotControlData("R1", "Place")));
        Assert.Single(data.GetRobotControlData());
    }

    [Fact]
    public void UnknownNameOrTypeReadsAsEmptyEntry()
    {
        RobotControlData data = Data();
        // An absent name returns a fresh entry with an empty name and no points.
        RobotControlPosAll none = data.GetRobotControlData("R2");
        Assert.Equal("", none._name);
        Assert.Empty(none._robotAllPos.GetRobotPos());
        Assert.Empty(none._robotControlPos);

        RobotControlPos noType = data.GetRobotControlData("R1", "Glue");
        Assert.Equal("", noType.Type);
        Assert.Empty(noType.GetRobotPos());
        Assert.Empty(data.GetRobotControlData("R2", "Pick").GetRobotPos());
    }

    [Fact]
    public void EntryMainListAndTypeListAreReplacedByName()
    {
        RobotControlData data = Data();
        RobotControlPos oldMain = data.GetRobotControlData("R1")._robotAllPos;
        RobotControlPos oldPick = data.GetRobotControlData("R1", "Pick");

        data.SetRobotControlData("R1", List("", 7));
        data.SetRobotControlData("R1", "Pick", List("Pick", 17));
        // Glue is not a type of R1, so this set adds no list.
        data.SetRobotControlData("R1", "Glue", List("Glue", 27));
        // Replacing a list by name clears the old list object, so references kept from before see
        // no points.
        Assert.Empty(oldMain.GetRobotPos());
        Assert.Empty(oldPick.GetRobotPos());
        Assert.Equal(new double[] { 7 }, Xs(data.GetRobotControlData("R1")._robotAllPos));
        Assert.Equal(new double[] { 17 }, Xs(data.GetRobotControlData("R1", "Pick")));
        Assert.Equal(new double[] { 20 }, Xs(data.GetRobotControlData("R1", "Place")));
        Assert.Empty(data.GetRobotControlData("R1", "Glue").GetRobotPos());

        RobotControlPosAll oldEntry = data.GetRobotControlData("R1");
        RobotControlPosAll entry = new RobotControlPosAll { _name = "R1" };
        data.SetRobotControlData("R1", entry);
        // Replacing a whole entry empties the old entry's collection of type lists, while an
        // absent name such as R2 is not added.
        data.SetRobotControlData("R2", new RobotControlPosAll { _name = "R2" });
        Assert.Same(entry, data.GetRobotControlData("R1"));
        Assert.Empty(oldEntry._robotControlPos);
        Assert.Single(data.GetRobotControlData());
    }

    [Fact]
    public void StoredObjectsSetAgainKeepTheirPoints()
    {
        RobotControlData data = Data();
        // Passing back the very objects already stored must not clear them, though replacing them
        // with different objects does.
        data.SetRobotControlData(data.GetRobotControlData());
        data.SetRobotControlData("R1", data.GetRobotControlData("R1"));
        data.SetRobotControlData("R1", data.GetRobotControlData("R1")._robotAllPos);
        data.SetRobotControlData("R1", "Pick", data.GetRobotControlData("R1", "Pick"));

        Assert.Equal(new double[] { 1, 2, 3 }, Xs(data.GetRobotControlData("R1")._robotAllPos));
        Assert.Equal(new double[] { 10, 11, 12 }, Xs(data.GetRobotControlData("R1", "Pick")));
        Assert.Equal(new double[] { 20 }, Xs(data.GetRobotControlData("R1", "Place")));
    }

    [Fact]
    public void ClearEmptiesMainListOrOneTypeOnly()
    {
        RobotControlData data = Data();
        // Clearing by name empties only the main list, and clearing by type empties only that
        // type's list.
        data.ClearRobotData("R1");
        Assert.Empty(data.GetRobotControlData("R1")._robotAllPos.GetRobotPos());
        Assert.Equal(3, data.GetRobotControlData("R1", "Pick").GetRobotPos().Count);

        data.ClearRobotTypeData("R1", "Pick");
        Assert.Empty(data.GetRobotControlData("R1", "Pick").GetRobotPos());
        Assert.Single(data.GetRobotControlData("R1", "Place").GetRobotPos());
    }
}
