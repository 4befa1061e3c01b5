/*
 * Int-backed enum of six members numbered explicitly from 0 to 5.
 */
namespace DorneRo
{
    public enum LenCondition : int
    {
        等于 = 0, 小于 = 1, 大于 = 2, 小于等于 = 3, 大于等于 = 4, 不等于 = 5
    }
}
