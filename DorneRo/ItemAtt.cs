using System;
using System.Drawing;
using System.Windows.Forms;
using WcfService_seldarex_i;
namespace DorneRo
{
    /// <summary>
    /// 条目类
    /// </summary>
    [System.Serializable]
    public class ItemAtt
    {
        /// <summary>
        /// 部件名称
        /// </summary>
        public string Name = "自定义";

        /// <summary>
        /// 部件内容
        /// </summary>
        public string Text = string.Empty;

        /// <summary>
        /// 文本或图像文本呈现方向
        /// </summary>
        public StringFormatFlags FormatFlags = StringFormatFlags.DirectionVertical;

        /// <summary>
        /// 文本显示样式
        /// </summary>
        public Font Font = new Font("微软雅黑", 14, FontStyle.Regular);

        /// <summary>
        /// 文本颜色
        /// </summary>
        public Color FontColor = Color.Black;

        /// <summary>
        /// 条目原点坐标(左上角)的TextAlign相对父部件原点坐位置（将这个坐标叠加父部件坐标即最终坐标）
        /// </summary>
        public Point Location = new Point(0, 0);

        /// <summary>
        /// 条目大小
        /// </summary>
        public Size Size = new Size(30, 60);

        /// <summary>
        /// 图像 如果有
        /// </summary>
        public Image Image;

        /// <summary>
        /// 位置X单位
        /// </summary>
        public DanWei LocationXdanwei;

        /// <summary>
        /// 位置Y单位
        /// </summary>
        public DanWei LocationYdanwei;

        /// <summary>
        /// 宽度单位
        /// </summary>
        public DanWei SizeWidthDanwei;

        /// <summary>
        /// 高度单位
        /// </summary>
        public DanWei SizeHeigthDanwei;

        /// <summary>
        /// 边框单位
        /// </summary>
        public DanWei BorderWidthDanwei;

        /// <summary>
        /// 边框宽度
        /// </summary>
        public int BorderWidth = 1;

        /// <summary>
        /// 边框颜色
        /// </summary>
        public Color BorderColor = Color.Black;

        /// <summary>
        /// 背景颜色
        /// </summary>
        public Color BackColor = Color.Transparent;

        /// <summary>
        /// 文本显示区域和图像显示区域的对齐方式
        /// </summary>
        public NodeAlign NodeAlign = NodeAlign.Center;

        public TextShiying TextShiying = TextShiying.横向铺满;

        /// <summary>
        /// 所属节点
        /// </summary>
        public NodeAtt NodeAtt;
        #region 复制

        /// <summary>
        /// Copy goes through Obj2Byt bytes, which is why the class is marked Serializable.
        /// </summary>
        public ItemAtt Copy()
        {
            byte[] b = Obj2Byt.ObjectToBytes(this);
            return (ItemAtt)Obj2Byt.BytesToObject(b);
        }

        /// <summary>
        /// 递归复制（自动赋值成同类型属性的值，不包含类型依赖，属性名一样的如果不能浅复制的都不行）
        /// </summary>
        /// <param name="item"></param>
        public void CopyTo(ItemAtt item)
        {
            // Every public field is copied except NodeAtt, Name and Text, so the target keeps its
            // owner, identity and content. Location and Size are copied too. A newly added field
            // is copied unless it is added to this skip list.
            System.Reflection.FieldInfo[] fs = this.GetType().GetFields();
            foreach (var f in fs)
            {
                if (f.Name == nameof(ItemAtt.NodeAtt)
                    || f.Name == nameof(ItemAtt.Name)
                    || f.Name == nameof(ItemAtt.Text))
                { continue; }
                // Reference fields such as Font and Image are assigned, not cloned, so source and
                // target share the same object.
                this.GetType().GetField(f.Name).SetValue(item, f.GetValue(this));
            }
        }

        #endregion 复制
    }
}
