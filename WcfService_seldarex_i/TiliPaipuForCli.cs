/*
 * Serializable settings holder with paths, grid sizes, points, a color number, a flag and two
 * nested objects; it has no logic. The nested objects and the point list are created eagerly, so
 * they are not null unless a caller assigns null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace WcfService_seldarex_i
{
    [Serializable]
    public class TiliPaipuForCli
    {
        public string Accpath { get { return accpath; } set { accpath = value; } }
        private string accpath = string.Empty;

        public string Wordpath { get { return wordpath; } set { wordpath = value; } }
        private string wordpath = string.Empty;
          
        /// <summary>
        /// XinxiRows starts at 1 and XinxiCols at 2; nothing here keeps them positive.
        /// </summary>
        public int XinxiRows { get { return xinxiRows; } set { xinxiRows = value; } }
        private int xinxiRows = 1;

        public List<Point> MingzhiPoint { get { return mingzhiPoint; } set { mingzhiPoint = value; } }
        private List<Point> mingzhiPoint = new List<Point>();

        public int WdColer { get { return wdColer; } set { wdColer = value; } }
        /// <summary>
        /// The default -16777216 is 0xFF000000 read as a signed 32-bit integer.
        /// </summary>
        private int wdColer = -16777216;

        public bool LineBole { get { return lineBole; } set { lineBole = value; } }
        private bool lineBole;

        public int XinxiCols { get { return xinxiCols; } set { xinxiCols = value; } }
        private int xinxiCols = 2;

        public TiliZhupu Tilizhupu { get { return tilizhupu; } set { tilizhupu = value; } }
        private TiliZhupu tilizhupu = new TiliZhupu();

        public TiliAndStyle Tiliandstyle { get { return tiliandstyle; } set { tiliandstyle = value; } }
        private TiliAndStyle tiliandstyle = new TiliAndStyle();

        /// <summary>
        /// Point is a struct, so TiPoint and GangPoint return copies; change them by assigning a
        /// whole new Point.
        /// </summary>
        public Point TiPoint { get { return tiPoint; } set { tiPoint = value; } }
        private Point tiPoint = new Point(0, 0);

        public Point GangPoint { get { return gangPoint; } set { gangPoint = value; } }
        private Point gangPoint = new Point(0, 0);
      
    }
}
