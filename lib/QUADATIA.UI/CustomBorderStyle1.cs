/*
 * Names five border styles; Flat, being zero, is the default value.
 */
using System;

namespace QUADATIA.UI
{
    public enum CustomBorderStyle1
    {
        Flat,
        Standard,
        Thin,
        Single,
        None,
    }
}
