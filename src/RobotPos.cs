/*
 * Holds one robot position as four coordinates, X, Y, Z and U, plus a free-text remark.
 */
namespace RobotDataN
{
    public class RobotPos
    {
        private double _rbPosX;
        private double _rbPosY;
        private double _rbPosZ;
        private double _rbPosU;
        private string _name = "";
        private string _remark = "";


        /// <summary>
        /// All four coordinates start at -9999.9, so the empty objects returned by failed lookups
        /// in the stores carry these values rather than zeros.
        /// </summary>
        public RobotPos()
        {
            _rbPosX = -9999.9;
            _rbPosY = -9999.9;
            _rbPosZ = -9999.9;
            _rbPosU = -9999.9;
        }

        #region  Pos備註
        /// <summary>
        /// Starts as an empty string, so it is null only if a caller assigns null.
        /// </summary>
        public string Remark
        {
            get { return _remark; }
            set { _remark = value; }
        }
        #endregion

        #region Robot座標位置
        public double RbPosX
        {
            get { return _rbPosX; }
            set { _rbPosX = value; }
        }
        public double RbPosY
        {
            get { return _rbPosY; }
            set { _rbPosY = value; }
        }
        public double RbPosZ
        {
            get { return _rbPosZ; }
            set { _rbPosZ = value; }
        }
        public double RbPosU
        {
            get { return _rbPosU; }
            set { _rbPosU = value; }
        }
        #endregion

    }
}
