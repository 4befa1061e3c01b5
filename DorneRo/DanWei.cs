/*
 * Int-backed enum of four members numbered explicitly from 0 to 3.
 */
namespace DorneRo
{
    public enum DanWei : int
    {
        像素 = 0, 毫米 = 1, 厘米 = 2, 英寸 = 3
    }
}
