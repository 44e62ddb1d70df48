using System;

namespace App
{
    [Flags]
    public enum ScanOptions : int
    {
        None = 0,
        Primary = 1,
        Secondary = 2,
        Extended = 8,
        Full = 11,
    }
}
