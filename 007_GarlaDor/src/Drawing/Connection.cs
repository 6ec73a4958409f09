using GarlaDor.DrawingInternal;

namespace GarlaDor.Drawing;

using System;
using Datatype;
using GarlaDor.Datatype;
using Model.UI;
using System.Runtime.InteropServices;

/// <summary>
/// Class Connection
/// <para>
///  A class that represents the drawing object connection. A connection is a reverse reference to the connection creator item in the model. With a connection you can undo or restore the connection. If the object contains a connection then it can't be modified.</para>
/// <para>Related Tables: </para>
/// <para>CON_CONNECTION</para>
/// <para>Related Attributes File(S):</para>
/// <para><example>                   N/A</example></para>
/// </summary>
[Serializable()]
#pragma warning disable CS0618 // Type or member is obsolete
[ClassInterface(ClassInterfaceType.AutoDual)]
#pragma warning restore CS0618 // Type or member is obsolete
[GuidAttribute("6C97452A-A20B-4885-94ED-8767085DE2E0")]
public sealed class Connection : ModelObject
{
    #region Compare

    /// <summary>
    /// Compares the connection to another connection.
    /// </summary>
    /// <param name="ObjectToCompare">An connection object to compare with.</param>
    /// <returns><b>True</b> if the objects are equal. Otherwise, the comparison failed at first non-equal member and <b>False</b> is returned.</returns>
    public override bool IsEqual(object ObjectToCompare)
    {
        // Connection has no comparable fields, so any two connections are considered equal.
        bool ReturnValue = true;

        if (ObjectToCompare is Connection)
        {
            ReturnValue = ReturnValue && true;
        }
        else
        {
            ReturnValue = false;
        }

        return ReturnValue;
    }
    #endregion

    /// <summary>
    /// SkipLoading has no effect, because connections carry no attributes to load.
    /// </summary>
    internal Connection(bool SkipLoading)
    {
        Initialize(SkipLoading);
    }

    internal Connection()
    {
        Initialize(false);
    }

    private void Initialize(bool SkipLoading)
    {
        Type = ObjectTypes.CONNECTION;
        Attributes = new NoAttributes();
    }

    /// <summary>
    /// Same round trip as the other handlers: the fields are refreshed only when the native call
    /// reports success.
    /// </summary>
    private bool DbOpearation(QueryTypeEnum OperationType)
    {
        bool ReturnValue = false;
        dotGrConnection_t values = new dotGrConnection_t();
        values.ToStruct( this );

        values.ModelObject.DrawingObject.DatabaseObject.QueryType = OperationType;
        if (DelegateProxy.Delegate.ExportConnectionHandler( ref values ) != 0)
        {
            values.FromStruct( this );    
            ReturnValue = true;            
        }
        return ReturnValue;
    }
    /// <summary>
    /// Deletes a drawing connection that exists in the database.
    /// </summary>
    /// <returns><b>True</b> if the function succeeds, otherwise <b>False</b>.</returns>
    public override bool Delete()
    {
        return DbOpearation( QueryTypeEnum.QUERY_DELETE );
    }
    /// <summary>
    /// [Not implemented for Connection.]
    /// </summary>
    /// <returns><b>False</b>.</returns>
    public override bool Modify()
    {
        return false;
    }
    /// <summary>
    /// [Not implemented for Connection.]
    /// </summary>
    /// <returns><b>False</b>.</returns>
    public override bool Insert()
    {
        return false;
    }
    /// <summary>
    /// Fetches a drawing connection that exists in the database.
    /// </summary>
    /// <returns><b>True</b> if the function succeeds, otherwise <b>False</b>.</returns>
    public override bool Select()
    {
        return DbOpearation( QueryTypeEnum.QUERY_SELECT );
    }
}
