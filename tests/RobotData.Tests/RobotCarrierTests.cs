/*
 * Tests how a tray keeps points by column and row, how RobotCarrierData stores trays by name, and
 * what reads return for slots, trays or names that are absent. Trays are filled through
 * AddRobotPos, so a slot exists only once enough points have been added.
 */
using System;
using RobotDataN;
using Xunit;

public class RobotCarrierTests
{
    /// <summary>
    /// Each point's RbPosX is its fill index, so an assertion on RbPosX shows which slot was read.
    /// </summary>
    static RobotCarrierPos Tray(string name, int xLength, int yLength)
    {
        RobotCarrierPos tray = new RobotCarrierPos { Name = name, XLength = xLength, YLength = yLength };
        for (int i = 0; i < xLength * yLength; i++)
        {
            tray.AddRobotPos(new RobotPos { RbPosX = i });
        }
        return tray;
    }

    [Fact]
    public void TraySlotsAreReadAndOverwrittenRowByRow()
    {
        RobotCarrierPos tray = Tray("T", 3, 2);
        // In a 3-column tray, column 1 of row 1 is index 1 * 3 + 1 = 4.
        Assert.Equal(4, tray.GetRobotPos(1, 1).RbPosX);

        RobotPos taught = new RobotPos { RbPosX = 42 };
        Assert.True(tray.SetRobotPos(2, 1, taught));
        Assert.Same(taught, tray.GetRobotPos(2, 1));
        Assert.Equal(2, tray.GetRobotPos(2, 0).RbPosX);
    }

    [Fact]
    public void TraySlotNotYetFilledIsNotSet()
    {
        RobotCarrierPos tray = new RobotCarrierPos { XLength = 2, YLength = 2 };
        tray.AddRobotPos(new RobotPos());
        // Slot (1,0) is index 1 but only index 0 was added, so the set fails and the read throws.
        Assert.False(tray.SetRobotPos(1, 0, new RobotPos { RbPosX = 1 }));
        Assert.Throws<ArgumentOutOfRangeException>(() => tray.GetRobotPos(1, 0));
    }

    [Fact]
    public void TraysAreKeptAndSetByName()
    {
        RobotCarrierData data = new RobotCarrierData();
        data.SetRobotPos(Tray("A", 2, 2));
        data.SetRobotPos(Tray("B", 2, 1));

        RobotPos taught = new RobotPos { RbPosX = 99 };
        data.SetRobotPos("B", 1, 0, taught);
        Assert.Same(taught, data.GetRobotPos("B", 1, 0));
        Assert.Equal(3, data.GetRobotPos("A", 1, 1).RbPosX);

        // 空間不對: nothing is stored
        data.SetRobotPos("B", 0, 1, new RobotPos { RbPosX = 7 });
        data.SetRobotPos("C", 0, 0, new RobotPos { RbPosX = 7 });
        Assert.Equal(0, data.GetRobotPos("B", 0, 0).RbPosX);
        Assert.Equal(2, data.RobotCarrierPosTypeCount());

        data.ClearAllRobotPos();
        Assert.Equal(0, data.RobotCarrierPosTypeCount());
    }

    [Fact]
    public void TrayWithSameNameReplacesStoredOneAndEmptiesIt()
    {
        RobotCarrierData data = new RobotCarrierData();
        RobotCarrierPos old = Tray("A", 2, 2);
        data.SetRobotPos(old);
        data.SetRobotPos(Tray("B", 1, 1));
        RobotCarrierPos replacement = Tray("A", 1, 1);
        replacement.SetRobotPos(0, 0, new RobotPos { RbPosX = 5 });
        data.SetRobotPos(replacement);

        Assert.Equal(2, data.RobotCarrierPosTypeCount());
        Assert.Equal(5, data.GetRobotPos("A", 0, 0).RbPosX);
        // Setting a tray under a stored name empties the tray it replaces, so even slot (0,0) of
        // the old one no longer exists.
        Assert.False(old.SetRobotPos(0, 0, new RobotPos()));

        // the stored layout, edited and set again, keeps its slots
        replacement.SetRobotPos(0, 0, new RobotPos { RbPosX = 6 });
        data.SetRobotPos(replacement);
        Assert.Equal(6, data.GetRobotPos("A", 0, 0).RbPosX);
    }

    [Fact]
    public void UnknownTrayReadsAsUnsetPoint()
    {
        RobotPos pos = new RobotCarrierData().GetRobotPos("none", 0, 0);
        Assert.Equal(new[] { -9999.9, -9999.9, -9999.9, -9999.9 }, new[] { pos.RbPosX, pos.RbPosY, pos.RbPosZ, pos.RbPosU });
        Assert.Equal("", pos.Remark);
    }
}
