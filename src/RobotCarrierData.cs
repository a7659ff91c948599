/*
 * Keeps carrier layouts, each a named RobotCarrierPos that holds a flat list of RobotPos slots
 * addressed as a grid by x and y. RobotCarrierData stores layouts by name, replacing one with the
 * same name or appending a new one. It forwards slot reads and writes to the layout whose name
 * matches. Slots exist only after AddRobotPos appends them, so a layout must be filled before
 * SetRobotPos or GetRobotPos can reach a cell.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace RobotDataN
{
    public class RobotCarrierData
    {
        /// <summary>
        /// Layouts by name; SetRobotPos(RobotCarrierPos) replaces in place on a matching name, so
        /// each name stays stored once when added through it.
        /// </summary>
        private List<RobotCarrierPos> _myRobotPos;

        public RobotCarrierData()
        {
            _myRobotPos = new List<RobotCarrierPos>();
        }

        #region 設定 Robot Pos 資訊
        //設定帳籃可以放物件的位置   => 當有多種Type的時候用
        public void SetRobotPos(RobotCarrierPos temp) 
        {
            try
            {
                bool checkExist = false;
                for (int i = 0; i < this._myRobotPos.Count; i++)
                {
                    if (_myRobotPos[i].Name == temp.Name)
                    {
                        checkExist = true;
                        // The old layout's slot list is emptied before the swap, so any caller
                        // still holding the old object sees no positions afterwards; the same
                        // layout set again is kept as it is.
                        if (_myRobotPos[i] != temp)
                            _myRobotPos[i].ClearPos();
                        _myRobotPos[i] = temp;

                        break;
                    }
                }
                if (checkExist == false)
                {
                    _myRobotPos.Add(temp);
                }
            }
            catch (Exception)
            {

            }
        }

        //帳籃為2d   => 只有1種Type的時候用
        public void SetRobotPos(string name, int x, int y, RobotPos tempPos)
        {
            bool checkExist = false;
            // The loop has no break, so every layout with this name is written, and checkExist
            // keeps the result of the last match; it stays false when no name matches or the cell
            // lies past the layout's slots.
            for (int i = 0; i < this._myRobotPos.Count; i++)
            {
                if (_myRobotPos[i].Name == name)
                {
                    checkExist = _myRobotPos[i].SetRobotPos(x, y, tempPos);
                    
                }
            }
            if (checkExist == false)
            {
                Console.WriteLine("粹盤空間不對");
            }
        }
        #endregion



        #region 取得 Robot Pos 資訊
        //取得帳籃位置     => 當有多種Type
        public RobotPos GetRobotPos(string name, int x, int y)
        {
            // Returned unchanged when no layout has this name, so the caller gets default
            // coordinates rather than null.
            RobotPos tempRobot = new RobotPos();
            for (int i = 0; i < this._myRobotPos.Count; i++)
            {
                if (_myRobotPos[i].Name == name)
                {
                    tempRobot = _myRobotPos[i].GetRobotPos(x, y);
                    break;
                }
            }
            return tempRobot;
        }
        #endregion

        #region 清空帳籃
        /// <summary>
        /// Drops the layouts from this store only; their own slot lists are not emptied.
        /// </summary>
        public void ClearAllRobotPos()
        {
            this._myRobotPos.Clear();
        }
        #endregion

        #region 帳籃種類個數
        public int RobotCarrierPosTypeCount()
        {
            return _myRobotPos.Count;
        }
        #endregion
    }



    public class RobotCarrierPos
    {
        private List<RobotPos> _robotCarrierPos;

        /// <summary>
        /// Row width for the flat index y * XLength + x; with XLength 5, cell (2, 3) is slot 17.
        /// </summary>
        private int _xLength;
        private int _yLength;

        private string _name = "";

        public RobotCarrierPos()
        {
            _robotCarrierPos = new List<RobotPos>();
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        #region 設定帳籃大小
        public int XLength
        {
            get { return _xLength; }
            set { _xLength = value; }
        }

        public int YLength
        {
            get { return _yLength; }
            set { _yLength = value; }
        }
        #endregion

        #region 取得特定或全部  Robot Pos 資訊
        //可獲得單一Know Die Pos
        public RobotPos GetRobotPos(int x, int y)
        {
            // An index outside the slot list makes the list indexer throw
            // ArgumentOutOfRangeException.
            return _robotCarrierPos[y * _xLength + x];
        }
        #endregion

        #region 設定帳籃可以放物件的位置
        public bool SetRobotPos(int x, int y, RobotPos tempPos)
        {
            // Only an existing slot is overwritten; a cell past the appended slots returns false
            // and nothing is added.
            if (y * _xLength + x < _robotCarrierPos.Count)
            {
                _robotCarrierPos[y * _xLength + x] = tempPos;
                return(true);
            }
            return (false);
        }

        /// <summary>
        /// Slots are appended in row-major order, so the n-th call fills slot n - 1, which
        /// SetRobotPos and GetRobotPos then address by x and y.
        /// </summary>
        public void AddRobotPos(RobotPos tempPos)
        {
            this._robotCarrierPos.Add(tempPos);
        }
        #endregion

        #region 清空帳籃
        public void ClearPos()
        {
            this._robotCarrierPos.Clear();
        }
        #endregion
    }
}
