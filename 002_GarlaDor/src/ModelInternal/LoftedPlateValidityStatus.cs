/*
 * Plate validity outcomes; Valid is zero, so an unset status reads as Valid.
 */
using System.Security.Cryptography;

namespace GarlaDor.ModelInternal
{
    public enum LoftedPlateValidityStatus
    {
        Valid,
        InvalidCurveCombination,
        SomeRulingIsZero,
        SelfIntersectingSolid,
        UnknownError
    }
}
