/*
 * Int-backed enum with None at 0 and Jiantou at 1.
 */
namespace DorneRo
{
    public enum DuandianStyle:int
    {
        None = 0,Jiantou=1
    }
}
