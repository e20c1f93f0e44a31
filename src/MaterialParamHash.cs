/*
 * Members named _Emission and _Texcoord, with implicit values 0 and 1.
 */
namespace Galmeza
{
    public enum MaterialParamHash
    {
        _Emission,
        _Texcoord,
    }
}
