/*
 * Int-backed enum with two members fixed explicitly at 0 and 1.
 */
namespace DorneRo
{
    public enum AndOr : int
    {
        与 = 0, 或 = 1
    }
}
