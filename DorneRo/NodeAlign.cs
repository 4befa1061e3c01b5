/*
 * Int-backed enum of three members, each with a Description attribute that reflection can read.
 */
using System.ComponentModel;

namespace DorneRo
{
    public enum NodeAlign : int
    {
        [Description("靠左或靠底部")] LeftOrBottom = 0,
        [Description("靠右或靠顶部")] RigthOrTop = 1,
        [Description("居中")] Center = 2
    }
}
