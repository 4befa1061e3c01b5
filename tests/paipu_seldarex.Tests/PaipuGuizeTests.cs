/*
 * Checks the rules that typesetting follows, using only library calls and plain files, with no
 * forms involved. GetHebing turns template cells into merge ranges for each generation column.
 * AccZhiduanClass builds the field list and its SQL-like column types. Word.StarMailMerge and
 * Word.HebingWord write documents as plain text that hold field codes such as {MERGEFIELD 名}. The
 * tests that touch files each get their own temp folder from Mulu and delete it in finally.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using WcfService_seldarex_i;
using Xunit;

namespace paipu_seldarex.Tests
{
    /// <summary>
    /// 排谱所依的规则：欧式合并、字段表、体例设置、邮件合并与Word合并（Word替身）
    /// </summary>
    public class PaipuGuizeTests
    {
        /// <summary>
        /// The name points are (column, row), so columns 1, 3 and 5 start the three generations.
        /// The expected lists are read position by position. For example, the fifth result merges
        /// column 4 from row 1 to 2 and the sixth merges column 4 from row 3 to 4, because each
        /// template row is stretched over two rows per record.
        /// </summary>
        [Fact]
        public void GetHebing_Groups_Columns_By_Names_And_Scales_Rows()
        {
            // 名字在第1、3、5列：第1世占1-2列，第2世占3-4列，第3世占第5列
            List<Point> ming = new List<Point> { new Point(1, 1), new Point(3, 1), new Point(5, 1) };
            List<WordOushihebing> chushi = new List<WordOushihebing>
            {
                new WordOushihebing { Column = 1, Stratrow = 1, Endrow = 2, Brothers = 0, Ernvs = 2 },
                new WordOushihebing { Column = 2, Stratrow = 1, Endrow = 1, Brothers = 1, Ernvs = 0 },
                new WordOushihebing { Column = 2, Stratrow = 2, Endrow = 2, Brothers = 0, Ernvs = 1 },
            };
            // The first argument is the rows per record, and 5 is the total column count.
            List<WordOushihebing> hb = WordOushihebing.GetHebing(2, 5, ming, chushi);
            Assert.Equal(new[] { 1, 2, 3, 3, 4, 4 }, hb.Select(h => h.Column));
            // 每条记录2行；名字列从第2行起
            Assert.Equal(new[] { 2, 1, 2, 4, 1, 3 }, hb.Select(h => h.Stratrow));
            Assert.Equal(new[] { 4, 4, 2, 4, 2, 4 }, hb.Select(h => h.Endrow));
            // 右线只在组的最后一列且有儿女；最后一个弟弟清左线
            Assert.Equal(new[] { false, true, false, false, false, true }, hb.Select(h => h.RightHuaxian));
            Assert.Equal(new[] { true, false, false, true, false, false }, hb.Select(h => h.ClearLeftHuaxian));
            // Every range GetHebing returns must be flagged for merging.
            Assert.True(hb.All(h => h.IsMerge));

            // With one row per record, the first range starts at row 1 instead of row 2. It also
            // loses the left-line clear that the two-row case had.
            List<WordOushihebing> yihang = WordOushihebing.GetHebing(1, 5, ming, chushi);
            Assert.Equal(1, yihang[0].Stratrow);
            Assert.False(yihang[0].ClearLeftHuaxian);
        }

        [Fact]
        public void AccZhiduanClass_Clears_Spouse_And_Numbers_Oushi_Fields()
        {
            AccZhiduanClass azc = new AccZhiduanClass();
            // A new instance starts with 28 fields. GetChAndType writes them as "[name] type"
            // pairs joined by commas.
            Assert.Equal(28, azc.Count);
            Assert.StartsWith("[世数] varchar(255),[名] varchar(255),", azc.GetChAndType());
            azc.ClearZhiduan();
            // ClearZhiduan is called twice, so the count of 18 must also hold after a repeated
            // call. The spouse name goes, but the spouse profile stays.
            azc.ClearZhiduan();
            Assert.Equal(18, azc.Count);
            Assert.DoesNotContain(azc.Zhiduanlist, z => z.Name == "配偶名");
            Assert.Contains(azc.Zhiduanlist, z => z.Name == "配偶简介");

            AccZhiduanClass os = new AccZhiduanClass();
            os.SetOushiZhiduan(2);
            List<string> names = os.Zhiduanlist.Select(z => z.Name).ToList();
            // Each generation gets a block of 18 numbered fields, and four shared fields follow.
            // Two generations give 18 * 2 + 4 = 40 names, so index 18 is the first field of
            // generation 2.
            Assert.Equal(18 * 2 + 4, names.Count);
            Assert.Equal("世数1", names[0]);
            Assert.Equal("世数2", names[18]);
            Assert.Equal(new[] { "提", "提id", "纲", "纲id" }, names.Skip(36));
            // The two id fields are hidden (Xianshi false), while 纲 stays visible.
            Assert.False(os["提id"].Xianshi);
            Assert.True(os["纲"].Xianshi);
            string ct = os.GetChAndType();
            Assert.Contains("[简介1] memo", ct);
            Assert.Contains("[usernameid2] decimal(19,0)", ct);
            Assert.EndsWith("[纲id] varchar(255)", ct);
        }

        /// <summary>
        /// Each call makes a new folder under the system temp path, named with a 32-digit GUID.
        /// Callers must delete it themselves.
        /// </summary>
        static string Mulu()
        {
            string dir = Path.Combine(Path.GetTempPath(), "paipu_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void StarMailMerge_Binglie_Saves_Merge_With_Index_Section()
        {
            string dir = Mulu();
            try
            {
                string muban = Path.Combine(dir, "muban.doc");
                // A template row is a line whose cells each end in a tab.
                File.WriteAllText(muban, "{MERGEFIELD 世数}\t{MERGEFIELD 名}\t\n");
                TiliPaipuForCli cli = new TiliPaipuForCli { Accpath = Path.Combine(dir, "bl.mdb"), Wordpath = muban };
                cli.Tiliandstyle.Tilidata.Tili = TiliEnum.并列式;
                Word word = new Word(cli);
                List<string> tishi = new List<string>();
                // The handler records each progress message in order, so the later equality check
                // also fixes the order of the steps.
                word.Onpaipujieguo += pj => tishi.Add(pj.Tishi);
                PaipuJieguo jg = new PaipuJieguo();
                word.StarMailMerge("select * from [整理表_1] order by id", jg);
                Assert.True(jg.Paiok);
                Assert.Equal(new[] { "开始邮件合并……", "邮件合并完毕！", "正在建立索引表……", "索引表建立完毕！", "排谱完成！" }, tishi);
                // The merged output goes to a new file whose path holds "word_bl", not to the
                // template.
                Assert.Contains("word_bl", jg.Wordpath);
                string text = File.ReadAllText(jg.Wordpath);
                int biao = text.IndexOf("{MERGEFIELD 名}\t");
                int suoyin = text.IndexOf("\f\n笔划索引表\n说明：本索引表按名字的笔划顺序");
                int yu = text.IndexOf("{INDEX \\o \"S\" \\z \"2052\" \\h \"A\" \\e \"\"}");
                // The merged table must come before the form feed and the stroke-index heading,
                // and the INDEX field must be last. The document text is the failure message.
                Assert.True(biao >= 0 && biao < suoyin && suoyin < yu, text);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void HebingWord_Joins_Files_In_Order_And_Adds_Index()
        {
            string dir = Mulu();
            try
            {
                string a = Path.Combine(dir, "a.doc"), b = Path.Combine(dir, "b.doc"), c = Path.Combine(dir, "c.doc");
                File.WriteAllText(a, "第一开基祖\n");
                File.WriteAllText(b, "第二开基祖\n");
                File.WriteAllText(c, "第三开基祖\n");
                // The target is given without an extension, and ".doc" is appended.
                string hebing = Word.HebingWord(new List<string> { a, b, c }, Path.Combine(dir, "hebing"));
                Assert.Equal(Path.Combine(dir, "hebing.doc"), hebing);
                string text = File.ReadAllText(hebing);
                int[] at = new[] { "第一开基祖", "第二开基祖", "第三开基祖", "笔划索引表", "{INDEX \\o \"S\"" }.Select(s => text.IndexOf(s)).ToArray();
                // Zip pairs each position with the next, so all five markers must occur in
                // strictly increasing order. The three files are joined in list order, and the
                // index comes after them.
                Assert.True(at[0] >= 0 && at.Zip(at.Skip(1), (x, y) => x < y).All(v => v), text);
            }
            finally
            {
                Directory.Delete(dir, true);
            }
        }
    }
}
