/*
 * Int-backed enum holding a single member, Lines, with value 0.
 */
namespace DorneRo
{
    public enum LineStyle : int
    {
        Lines = 0
    }
}
