/*
 * Expands per-group cell-merge rules into merges for every actual table column. GetHebing splits
 * columns 1..xinxiCols into groups, each starting at a name column taken from mingzhiPoint. It
 * then copies each initial merge whose Column equals a group number onto every column of that
 * group, scaling its row span by xinxiRows. Name columns get their start row moved down one and
 * may get a left-line clear flag. The last column of a group may get a right-line flag.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Linq;
using System.Web;
using System.Drawing;

namespace WcfService_seldarex_i
{
    [Serializable]
    public class WordOushihebing
    {
        private int column;
        public int Column { get { return column; } set { column = value; } }

        private int stratrow;
        public int Stratrow { get { return stratrow; } set { stratrow = value; } }

        private int endrow;
        public int Endrow { get { return endrow; } set { endrow = value; } }

        private int brothers;
        public int Brothers { get { return brothers; } set { brothers = value; } }

        private int ernvs;
        public int Ernvs { get { return ernvs; } set { ernvs = value; } }

        private bool rightHuaxian;
        public bool RightHuaxian { get { return rightHuaxian; } set { rightHuaxian = value; } }

        private bool clearLeftHuaxian;
        public bool ClearLeftHuaxian { get { return clearLeftHuaxian; } set { clearLeftHuaxian = value; } }

        private bool isMerge=true;//在欧世表中是要沿着父母中心线画线的，在读取欧世线的时候是要判断是否需要进行单元格合并操作的。
        public bool IsMerge { get { return isMerge; } set { isMerge = value; } }

        /// <summary>
        /// Throws if mingzhiPoint is empty, because its first element is removed. New entries carry
        /// only rows and the line flags, so Brothers and Ernvs stay 0 and IsMerge stays true.
        /// </summary>
        public static List<WordOushihebing> GetHebing(int xinxiRows, int xinxiCols, List<Point> mingzhiPoint, List<WordOushihebing> chushihebing)
        {
            List<int> mingzhiCols = mingzhiPoint.Select(m => m.X).ToList();//获取名称所在列
            mingzhiCols.RemoveAt(0);//第一行是条件行，所以应该去除

            /*------------找到名称存在的列号，根据名称存在的列号计算出所有列是从几列到几列----------*/
            Dictionary<int, List<int>> dicCols = new Dictionary<int, List<int>>();//名称所在的所有列，还有这些列包含了哪些列
            List<int> cols = new List<int>();//找到以代为切割的列信息
            int key = 1;
            // Example: xinxiCols 5 with name columns {2,4} gives groups 1:[1], 2:[2,3], 3:[4,5].
            // If column 1 is itself a name column, group 1 is an empty list.
            for (int i = 1; i <= xinxiCols; i++)
            {
                if (mingzhiCols.Contains(i))
                {
                    dicCols.Add(key, cols);
                    key++;
                    cols = new List<int>();
                }
                cols.Add(i);
            }
            // The columns after the last name column are added here as the final group.
            if (!dicCols.ContainsKey(key))
                dicCols.Add(key, cols);
            /*-----------------------找到列号和最后一代人的人数信息结束----------------------*/



            List<int> xianyouMingzhiCols = mingzhiPoint.Select(e => e.X).ToList();//搜集了所有人名存在的列，值为当前列

            List<WordOushihebing> shebingnew = new List<WordOushihebing>();//处理完成后的单元格合并信息
            /*-------------------------------根据已知的合并逻辑进行重新计算,或者需要进行一些单元格合并计算--------------------------------*/
            foreach (var ls in dicCols)
            {
                List<WordOushihebing> twoshebing = chushihebing.Where(e => e.Column == ls.Key).ToList();//每个人的单元格合并都是一样的，都是从初始合并的数据转化来的
                foreach (int col in ls.Value)
                {
                    foreach (WordOushihebing sheb in twoshebing)
                    {
                        WordOushihebing shebing = new WordOushihebing();
                        shebing.Column = col;
                        // Each initial row n becomes rows (n-1)*xinxiRows+1 to n*xinxiRows. With
                        // xinxiRows 3, rows 2..3 become 4..9, or 5..9 on a name column.
                        shebing.Stratrow = (sheb.Stratrow - 1) * xinxiRows + 1;
                        shebing.Endrow = sheb.Endrow * xinxiRows;

                        if (xianyouMingzhiCols.Contains(col) && xinxiRows > 1)
                        {
                            shebing.Stratrow = shebing.Stratrow + 1;//原来合并的话，应该创建新的数据行在该行的上方，清空就变成了创建新的数据行在该行的下方
                            shebing.ClearLeftHuaxian = sheb.Brothers == 0 ? true : false;//是否已最后一个弟弟进行划线
                        }
                        // Only the highest column of the group gets RightHuaxian, and only when
                        // the initial merge has Ernvs above zero.
                        shebing.RightHuaxian = (col == ls.Value.Max() && sheb.Ernvs > 0) ? true : false;//是否进行向右变更
                        shebingnew.Add(shebing);
                    }
                }
            }
            return shebingnew;
        }
    }
}
