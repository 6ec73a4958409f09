/*
 * Abstract root for elements that can be cloned, compared by value and rendered as plain text, and
 * that carry a hidden flag only the assembly can see.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace GarlaDor.Drawing;

[Serializable]
[ClassInterface(ClassInterfaceType.AutoDual)]
[Guid("66746168-8615-4A69-9159-957FE975A565")]
public abstract class ElementBase : ICloneable, IIsEqual
{
    /// <summary>
    /// Defaults to false, and only code inside the assembly can read or set it.
    /// </summary>
    private bool _Hidden;

    internal bool Hidden
    {
        get
        {
            return _Hidden;
        }
        set
        {
            _Hidden = value;
        }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public abstract object Clone();

    public abstract bool IsEqual(object ObjectToCompare);

    public abstract string GetUnformattedString();
}
