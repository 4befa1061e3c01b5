/*
 * Int-backed enum in which Horizontal is 0 and Vertical is 1, both fixed explicitly.
 */
namespace DorneRo
{
    public enum Layout : int
    {
        Horizontal = 0, Vertical = 1
    }
}
