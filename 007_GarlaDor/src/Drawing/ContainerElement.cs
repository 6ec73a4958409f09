/*
 * Holds an ordered list of drawing elements plus a Frame, and treats them as a single element.
 * Clone deep-copies the frame and every child. IsEqual checks the frame first and then hands both
 * lists to a shared list comparer. GetUnformattedString joins the children's text inside braces.
 * The list is exposed through ICollection for enumeration and copying, but it reports no
 * synchronization and a null SyncRoot, so code that shares one instance across threads must lock
 * on its own object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Text;

namespace GarlaDor.Drawing;

[Serializable]
[ClassInterface(ClassInterfaceType.AutoDual)]
[Guid("222D7DB5-EB7D-4700-B876-2F1BE5CB6A11")]
public sealed class ContainerElement : ElementBase, ICollection, IEnumerable
{
    /// <summary>
    /// Starts as a new Frame, so Clone and IsEqual can read it directly unless a caller assigns
    /// null through the setter.
    /// </summary>
    private Frame _Frame = new Frame();

    private List<ElementBase> _ListElement = new List<ElementBase>();

    public Frame Frame
    {
        get
        {
            return _Frame;
        }
        set
        {
            _Frame = value;
        }
    }

    public int Count => _ListElement.Count;

    public IEnumerator GetEnumerator()
    {
        return _ListElement.GetEnumerator();
    }

    public override object Clone()
    {
        ContainerElement containerElement = new ContainerElement();
        containerElement.Frame = (Frame)Frame.Clone();
        foreach (ElementBase item in _ListElement)
        {
            // Each child is cloned through its own Clone, so entries must be non-null here, and
            // the copy gets new child objects instead of sharing them.
            containerElement.Add((ElementBase)item.Clone());
        }

        return containerElement;
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public void CopyTo(Array array, int index)
    {
        ((ICollection)_ListElement).CopyTo(array, index);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public bool IsSynchronized => false;

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public object SyncRoot => null;

    public override bool IsEqual(object ObjectToCompare)
    {
        bool result = true;
        if (ObjectToCompare is ContainerElement containerElement)
        {
            result &= Frame.IsEqual(containerElement.Frame);
            result &= DrawingInternal.Tools.Comparer.CompareListElements(this, containerElement);
        }
        else
        {
            result = false;
        }

        return result;
    }

    public void Add(ElementBase value)
    {
        _ListElement.Add(value);
    }

    public void Clear()
    {
        _ListElement.Clear();
    }

    public override string GetUnformattedString()
    {
        StringBuilder stringBuilder = new StringBuilder();
        stringBuilder.Append("{\n");
        foreach (ElementBase item in _ListElement)
        {
            // Null entries are skipped here, while Clone does not skip them.
            if (item != null)
            {
                string unformattedString = item.GetUnformattedString();
                // The builder already holds the two-character "{\n", so a length above 2 means an
                // earlier child wrote text, and only then is the separator added; children "a", ""
                // and "b" give "{\na | b}\n".
                if (stringBuilder.Length > 2 && unformattedString.Length > 0)
                {
                    stringBuilder.Append(" | ");
                }

                stringBuilder.Append(unformattedString);
            }
        }

        stringBuilder.Append("}\n");
        return stringBuilder.ToString();
    }
}
