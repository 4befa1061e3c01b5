/*
 * Int-backed enum of four members numbered explicitly from 0 to 3.
 */
namespace DorneRo
{
    public enum TextShiying : int
    {
        固定大小=0, 框适应文字 = 1, 文字适应框 = 2, 横向铺满 = 3
    }
}
