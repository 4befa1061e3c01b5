/*
 * Int-backed enum with RigthToLeft at 0 and LeftToRigth at 1.
 */
namespace DorneRo
{
    public enum Order : int
    {
        RigthToLeft = 0, LeftToRigth = 1
    }
}
