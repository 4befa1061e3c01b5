/*
 * Int-backed enum of three members numbered explicitly from 0 to 2.
 */
namespace DorneRo
{
    public enum EditBanfa : int
    {
        直接替换=0, 前面插入=1, 后面插入=2
    }
}
