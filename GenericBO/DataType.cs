/*
 * Two enums used by CustomDataType, whose constructors set both defaults explicitly.
 */
using System;

namespace GenericBO
{
    public enum DataType
    {
        UnsignedInt = 0,
        Float,
        String
    }
    public enum State
    {
        Default = 0,
        Valid,
        Invalid,
    }
}
