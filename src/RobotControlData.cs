/*
 * Stores robot teaching positions per named robot: each RobotControlPosAll pairs one general
 * position list with a list of per-type position lists. RobotControlData finds an entry by its
 * _name and then, for typed calls, the first RobotControlPos whose Type matches, and reads,
 * replaces, appends, removes or clears positions there. Entries are only brought in by handing a
 * whole list to SetRobotControlData, after which the named overloads work on that list. Lookups
 * that find nothing leave the store as it is, and getters then return a new empty object instead
 * of null.
 */
using System;
using System.Collections.Generic;

namespace RobotDataN
{
    public class RobotControlPosAll
    {
        /// <summary>
        /// General positions for the robot, reached by AddRobotPos, RemovePos(name, index) and
        /// ClearRobotData.
        /// </summary>
        public RobotControlPos _robotAllPos;
        /// <summary>
        /// Position lists kept by Type; the typed overloads of RobotControlData use the first one
        /// whose Type matches.
        /// </summary>
        public List<RobotControlPos> _robotControlPos;
        /// <summary>
        /// Key that every named lookup in RobotControlData compares against; the first entry with a
        /// matching name wins.
        /// </summary>
        public string _name = "";

        public RobotControlPosAll()
        {
            _robotAllPos = new RobotControlPos();
            _robotControlPos = new List<RobotControlPos>();
        }

    }



    public class RobotControlData
    {
        /// <summary>
        /// Named robot entries; the same list object as the one last given to
        /// SetRobotControlData(List) and the one GetRobotControlData() returns.
        /// </summary>
        private List<RobotControlPosAll> _robotControlData;


        public RobotControlData()
        {
            _robotControlData = new List<RobotControlPosAll>();
        }
        //對傳過來的Pos進行存儲,傳過來時,先判斷是否存在名字相同的對象,然後在確定是否存在同一個站點
        #region 對ROBOT資訊的設定
        public bool SetRobotControlData(List<RobotControlPosAll> temp)
        {
            // The passed list becomes the stored list itself, so later changes by the caller show
            // up here and the reverse. The old list is emptied unless it is the one passed.
            if (_robotControlData != temp)
                _robotControlData.Clear();
            _robotControlData = temp;
            return true;
        }
       
        /// <summary>
        /// Replaces an existing entry only; an unknown name adds nothing, yet the method still
        /// returns true.
        /// </summary>
        public bool SetRobotControlData(string name,RobotControlPosAll temp)
        {
            for (int i = 0; i < _robotControlData.Count; i++)
            {
                if (_robotControlData[i]._name == name)
                {
                    
                    // The old entry's lists that the new entry does not share are emptied before
                    // the swap, so other holders of the old object lose those positions.
                    if (_robotControlData[i]._robotAllPos != temp._robotAllPos)
                        _robotControlData[i]._robotAllPos.ClearPos();
                    if (_robotControlData[i]._robotControlPos != temp._robotControlPos)
                        _robotControlData[i]._robotControlPos.Clear();
                    _robotControlData[i] = temp;
                    break;
                }
            }

              
            return true;
        }
        /// <summary>
        /// Swaps only the general position list of the named entry, leaving its typed lists in
        /// place; the old list is emptied unless it is the one passed.
        /// </summary>
        public bool SetRobotControlData(string name, RobotControlPos temp)
        {
            for (int i = 0; i < _robotControlData.Count; i++)
            {
                if (_robotControlData[i]._name == name)
                {
                    if (_robotControlData[i]._robotAllPos != temp)
                        _robotControlData[i]._robotAllPos.ClearPos();
                    _robotControlData[i]._robotAllPos = temp;
                    break;
                }
            }

            return true;
        }
        /// <summary>
        /// Replaces the first typed list whose Type matches, emptying the old one unless it is the
        /// same object; with no matching name or type nothing changes and true is still returned.
        /// </summary>
        public bool SetRobotControlData(string name, string type, RobotControlPos temp)
        {
            for (int i = 0; i < _robotControlData.Count; i++)
            {
                if (_robotControlData[i]._name == name)
                {
                    for (int j = 0; j < _robotControlData[i]._robotControlPos.Count; j++)
                    {
                        if (_robotControlData[i]._robotControlPos[j].Type == type)
                        {
                            if (_robotControlData[i]._robotControlPos[j] != temp)
                                _robotControlData[i]._robotControlPos[j].ClearPos();
                            _robotControlData[i]._robotControlPos[j] = temp;
                            break;
                        }
                    }
                    break;
                }
            }
            return true;
        }

        /// <summary>
        /// Appends to the general list of the first entry with this name; an unknown name is
        /// ignored.
        /// </summary>
        public void AddRobotPos(string name, RobotPos temp)
        {
            for (int i = 0; i < _robotControlData.Count; i++)
            {
                if (_robotControlData[i]._name == name)
                {
                    _robotControlData[i]._robotAllPos.AddRobotPos(temp);
                    break;
                }
            }
        }

        public bool RemovePos(string name, int index)
        {
            for (int i = 0; i < _robotControlData.Count; i++)
            {
                if (_robotControlData[i]._name == name)
                {
                    // List.RemoveAt shifts later positions down one, so removing index 1 from five
                    // positions leaves the former index 2 at index 1; an index outside the list
                    // throws ArgumentOutOfRangeException.
                    _robotControlData[i]._robotAllPos.RemoveRobotPos(index);
                    break;
                }
                
            }

            return true;
        }
        /// <summary>
        /// Same removal on the typed list; the return is true even when no entry or type matches.
        /// </summary>
        public bool RemovePos(string name, string type, int index)
        {
            for (int i = 0; i < _robotControlData.Count; i++)
            {
                if (_robotControlData[i]._name == name)
                {
                    for (int j = 0; j < _robotControlData[i]._robotControlPos.Count; j++)
                    {
                        if (_robotControlData[i]._robotControlPos[j].Type == type)
                        {
                            _robotControlData[i]._robotControlPos[j].RemoveRobotPos(index);
                            break;
                        }
                    }
                    break;
                }
            }

            return true;
        }

        public List<RobotControlPosAll> GetRobotControlData()
        {
            // Hands out the stored list itself, so changes the caller makes go straight into this
            // store.
            return _robotControlData;
        }
        public RobotControlPosAll GetRobotControlData(string name)
        {
            // Returned when the name is missing; it is detached, so filling it does not add an
            // entry here.
            RobotControlPosAll temp = new RobotControlPosAll();
            for (int i = 0; i <_robotControlData.Count; i++)
            {
                if (_robotControlData[i]._name == name)
                {
                    temp = _robotControlData[i];
                    break;
                }            
            }

            return temp;
        }
        public RobotControlPos GetRobotControlData(string name,string type)
        {
            // Detached default returned when name or type is missing; a found list is returned by
            // reference.
            RobotControlPos temp = new RobotControlPos();
            for (int i = 0; i < _robotControlData.Count; i++)
            {
                if (_robotControlData[i]._name == name)
                {
                    for (int j = 0; j < _robotControlData[i]._robotControlPos.Count; j++)
                    {
                        if (_robotControlData[i]._robotControlPos[j].Type == type)
                        {
                            temp = _robotControlData[i]._robotControlPos[j];
                            break;
                        }
                    }
                    break;
                }
            }

            return temp;
        }

        public void ClearRobotData(string name)
        {
            for (int i = 0; i < _robotControlData.Count; i++)
            {
                if (_robotControlData[i]._name == name)
                {
                    // Empties only the general list; the typed lists of the entry keep their
                    // positions.
                    _robotControlData[i]._robotAllPos.ClearPos();
                    break;
                }
            }
        }
        public void ClearRobotTypeData(string name, string type)
        {
            for (int i = 0; i < _robotControlData.Count; i++)
            {
                if (_robotControlData[i]._name == name)
                {
                    for (int j = 0; j < _robotControlData[i]._robotControlPos.Count; j++)
                    {
                        if (_robotControlData[i]._robotControlPos[j].Type == type)
                        {
                            _robotControlData[i]._robotControlPos[j].ClearPos();
                            break;
                        }
                    }
                    break;
                }
            }
        }



        #endregion 
    }

    /// <summary>
    /// 紀錄ROBOT的DATA
    /// </summary>
    public class RobotControlPos
    {
        /// <summary>
        /// Positions in insertion order; GetRobotPos returns this list itself, so callers can
        /// change it directly.
        /// </summary>
        private List<RobotPos> _robotControlPos;
        private string _name;
        private string _type;

        public RobotControlPos()
        {
            _robotControlPos = new List<RobotPos>();
            _name = "";
            _type = "";
        }

        #region Robot名稱及類別
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public string Type
        {
            get { return _type; }
            set { _type = value; }
        }
        #endregion

        #region 清空
        public void ClearPos()
        {
            this._robotControlPos.Clear();

        }
        #endregion

        #region 對ROBOT資訊的存儲
        public List<RobotPos> GetRobotPos()
        {
            return _robotControlPos;
        }

        public void AddRobotPos(RobotPos temp)
        {
            this._robotControlPos.Add(temp);

        }

        public void RemoveRobotPos(int index)
        {
            _robotControlPos.RemoveAt(index);
        }
        #endregion
    }
}
