/*
 * Writes and reads a fixed list of model and API structs over an IRemoteConnection as a flat,
 * tagged stream. Each Serialize overload writes ApiVersion first, then every field in a set order,
 * each field after a FormatSpecifier marker. Its Deserialize twin reads the version back, throws
 * if it differs, and then reads the same fields in the same order. A nested struct is written
 * after a ControlChars marker by a recursive call, and the overload used is picked by the field's
 * static type. Reader and writer share no state beyond ApiVersion, so the two field orders are the
 * only contract between them.
 */
using System;
using Brimeto.Remoting;
using Brimeto.Remoting.Proxies;
using GarlaDor.Internal;
using GarlaDor.Model;
namespace GarlaDor.ModelInternal.RemotingPrivate.Proxies
{
    internal partial class ICDelegateRemotingProxy : RemotingProxy, ICDelegate
    {
        #region Simple struct serialization helper methods

        private static partial class SimpleStructSerializer
        {
            /// <summary>
            /// Writes a dotSurfaceObject_t as the version, the nested ModelObject, Polymesh, three
            /// strings in the order Class, Name, Type, then RelatedObjectId and CreateHoles. Any
            /// reader of this layout must consume the fields in exactly this order, because nothing
            /// in the stream names a field.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotSurfaceObject_t value)
            {
                // The version goes out first so that a reader can reject the whole struct before
                // it reads any field whose layout may have changed.
                c.SerializeControlData(FormatSpecifier.UnmanagedValue);
                c.SerializeUnmanaged(in ApiVersion);
                // ControlChars marks the start of a nested struct, and the recursive call then
                // writes that struct's own fields. Which overload runs depends on the declared
                // type of ModelObject.
                c.SerializeControlData(FormatSpecifier.ControlChars);
                SimpleStructSerializer.Serialize(c, value.ModelObject);
                c.SerializeControlData(FormatSpecifier.UnmanagedValue);
                c.SerializeUnmanaged(in value.Polymesh);
                // Strings get the ObjectWithType marker and go through SerializeString rather than
                // SerializeUnmanaged. Each string field has its own marker.
                c.SerializeControlData(FormatSpecifier.ObjectWithType);
                c.SerializeString(value.Class);
                c.SerializeControlData(FormatSpecifier.ObjectWithType);
                c.SerializeString(value.Name);
                c.SerializeControlData(FormatSpecifier.ObjectWithType);
                c.SerializeString(value.Type);
                c.SerializeControlData(FormatSpecifier.UnmanagedValue);
                c.SerializeUnmanaged(in value.RelatedObjectId);
                c.SerializeControlData(FormatSpecifier.UnmanagedValue);
                c.SerializeUnmanaged(in value.CreateHoles);
            }
            /// <summary>
            /// Mirrors the dotSurfaceTreatment_t Serialize below field for field: ModelObject,
            /// Type, Color, Material, Position, StartPoint, EndPoint, Father, Thickness, aName,
            /// aClass, aTypeName, CutByFatherBooleans. Reordering either method without the other
            /// shifts every later read onto the wrong field.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotSurfaceTreatment_t value)
            {
                // The version is read into a local first, so a mismatch is caught before any field
                // of value is filled.
                c.DeserializeAny(out int apiVersionCopy);
                // For example, a stream whose leading int differs from ApiVersion throws here, and
                // the remaining fields of this struct are left unread on the connection.
                if (apiVersionCopy != SimpleStructSerializer.ApiVersion)
                {
                    throw new InvalidOperationException($"Invalid version (Actual: {apiVersionCopy}, Expected: {SimpleStructSerializer.ApiVersion}.");
                }
                // The ControlChars marker that Serialize writes before a nested struct is read
                // back explicitly here before recursing. Unmanaged fields further down are read by
                // DeserializeAny with no separate marker call.
                c.DeserializeSpecialExpected(FormatSpecifier.ControlChars);
                SimpleStructSerializer.Deserialize(c, out value.ModelObject);
                // Type and Color are read straight into the out fields in the same order Serialize
                // wrote them.
                c.DeserializeAny(out value.Type);
                c.DeserializeAny(out value.Color);
                // The second nested struct, Material, sits between Color and Position in both
                // methods.
                c.DeserializeSpecialExpected(FormatSpecifier.ControlChars);
                SimpleStructSerializer.Deserialize(c, out value.Material);
                c.DeserializeAny(out value.Position);
                c.DeserializeAny(out value.StartPoint);
                c.DeserializeAny(out value.EndPoint);
                // Father is the third nested struct. It follows EndPoint and comes before
                // Thickness.
                c.DeserializeSpecialExpected(FormatSpecifier.ControlChars);
                SimpleStructSerializer.Deserialize(c, out value.Father);
                c.DeserializeAny(out value.Thickness);
                // Each of the three strings is preceded by its own ObjectWithType marker check.
                // The order here is aName, aClass, aTypeName, which is not the Class, Name, Type
                // order used for the surface object above.
                c.DeserializeSpecialExpected(FormatSpecifier.ObjectWithType);
                c.DeserializeString(out value.aName);
                c.DeserializeSpecialExpected(FormatSpecifier.ObjectWithType);
                c.DeserializeString(out value.aClass);
                c.DeserializeSpecialExpected(FormatSpecifier.ObjectWithType);
                c.DeserializeString(out value.aTypeName);
                // The trailing flags field is read last, matching the last write in Serialize.
                c.DeserializeAny(out value.CutByFatherBooleans);
            }
            /// <summary>
            /// Writes dotSurfaceTreatment_t in the order its Deserialize reads it. Each unmanaged
            /// field is preceded by an UnmanagedValue marker, each nested struct by ControlChars,
            /// and each string by ObjectWithType.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotSurfaceTreatment_t value)
            {
                c.SerializeControlData(FormatSpecifier.UnmanagedValue);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.ControlChars);
                SimpleStructSerializer.Serialize(c, value.ModelObject);
                c.SerializeControlData(FormatSpecifier.UnmanagedValue);
                c.SerializeUnmanaged(in value.Type);
                c.SerializeControlData(FormatSpecifier.UnmanagedValue);
                c.SerializeUnmanaged(in value.Color);
                c.SerializeControlData(FormatSpecifier.ControlChars);
                // Material is written by the nested overload for its type, after a ControlChars
                // marker that Deserialize checks for.
                SimpleStructSerializer.Serialize(c, value.Material);
                c.SerializeControlData(FormatSpecifier.UnmanagedValue);
                c.SerializeUnmanaged(in value.Position);
                c.SerializeControlData(FormatSpecifier.UnmanagedValue);
                c.SerializeUnmanaged(in value.StartPoint);
                c.SerializeControlData(FormatSpecifier.UnmanagedValue);
                c.SerializeUnmanaged(in value.EndPoint);
                c.SerializeControlData(FormatSpecifier.ControlChars);
                // Father keeps its place between EndPoint and Thickness so that the reader's
                // nested call lines up with it.
                SimpleStructSerializer.Serialize(c, value.Father);
                c.SerializeControlData(FormatSpecifier.UnmanagedValue);
                c.SerializeUnmanaged(in value.Thickness);
                c.SerializeControlData(FormatSpecifier.ObjectWithType);
                c.SerializeString(value.aName);
                c.SerializeControlData(FormatSpecifier.ObjectWithType);
                c.SerializeString(value.aClass);
                c.SerializeControlData(FormatSpecifier.ObjectWithType);
                c.SerializeString(value.aTypeName);
                c.SerializeControlData(FormatSpecifier.UnmanagedValue);
                c.SerializeUnmanaged(in value.CutByFatherBooleans);
            }
            /// <summary>
            /// Reads a dotTask_t: the version, the nested ModelObject, aName, the four values
            /// Completeness, Critical, Local and Scenario, the two strings aDescription and aUrl,
            /// then six schedule values.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotTask_t value)
            {
                c.DeserializeAny(out int apiVersionCopy);
                if (apiVersionCopy != SimpleStructSerializer.ApiVersion)
                {
                    throw new InvalidOperationException($"Invalid version (Actual: {apiVersionCopy}, Expected: {SimpleStructSerializer.ApiVersion}.");
                }
                c.DeserializeSpecialExpected(FormatSpecifier.ControlChars);
                SimpleStructSerializer.Deserialize(c, out value.ModelObject);
                // aName is the only string before the four unmanaged task values, so its marker
                // check comes right after the nested ModelObject.
                c.DeserializeSpecialExpected(FormatSpecifier.ObjectWithType);
                c.DeserializeString(out value.aName);
                c.DeserializeAny(out value.Completeness);
                c.DeserializeAny(out value.Critical);
                c.DeserializeAny(out value.Local);
                c.DeserializeAny(out value.Scenario);
                // aDescription and aUrl each need their own marker check before the string is
                // read.
                c.DeserializeSpecialExpected(FormatSpecifier.ObjectWithType);
                c.DeserializeString(out value.aDescription);
                c.DeserializeSpecialExpected(FormatSpecifier.ObjectWithType);
                c.DeserializeString(out value.aUrl);
                // The six schedule values are read planned start, planned end, planned work, then
                // actual start, actual end, actual work. Swapping any two here without doing the
                // same in Serialize would silently exchange their values.
                c.DeserializeAny(out value.PlannedStartDate);
                c.DeserializeAny(out value.PlannedEndDate);
                c.DeserializeAny(out value.PlannedWorkAmount);
                c.DeserializeAny(out value.ActualStartDate);
                c.DeserializeAny(out value.ActualEndDate);
                c.DeserializeAny(out value.ActualWorkAmount);
            }
            /// <summary>
            /// Writes dotTask_t in the same order the matching Deserialize reads it. It ends with
            /// the six schedule values, each after its own UnmanagedValue marker.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotTask_t value)
            {
                c.SerializeControlData(FormatSpecifier.UnmanagedValue);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.ControlChars);
                SimpleStructSerializer.Serialize(c, value.ModelObject);
                c.SerializeControlData(FormatSpecifier.ObjectWithType);
                c.SerializeString(value.aName);
                c.SerializeControlData(FormatSpecifier.UnmanagedValue);
                c.SerializeUnmanaged(in value.Completeness);
                c.SerializeControlData(FormatSpecifier.UnmanagedValue);
                c.SerializeUnmanaged(in value.Critical);
                c.SerializeControlData(FormatSpecifier.UnmanagedValue);
                c.SerializeUnmanaged(in value.Local);
                c.SerializeControlData(FormatSpecifier.UnmanagedValue);
                c.SerializeUnmanaged(in value.Scenario);
                c.SerializeControlData(FormatSpecifier.ObjectWithType);
                c.SerializeString(value.aDescription);
                c.SerializeControlData(FormatSpecifier.ObjectWithType);
                c.SerializeString(value.aUrl);
                c.SerializeControlData(FormatSpecifier.UnmanagedValue);
                c.SerializeUnmanaged(in value.PlannedStartDate);
                c.SerializeControlData(FormatSpecifier.UnmanagedValue);
                c.SerializeUnmanaged(in value.PlannedEndDate);
                c.SerializeControlData(FormatSpecifier.UnmanagedValue);
                c.SerializeUnmanaged(in value.PlannedWorkAmount);
                c.SerializeControlData(FormatSpecifier.UnmanagedValue);
                c.SerializeUnmanaged(in value.ActualStartDate);
                c.SerializeControlData(FormatSpecifier.UnmanagedValue);
                c.SerializeUnmanaged(in value.ActualEndDate);
                c.SerializeControlData(FormatSpecifier.UnmanagedValue);
                c.SerializeUnmanaged(in value.ActualWorkAmount);
            }
            /// <summary>
            /// Reads dotTaskDependency_t: the version, the nested ModelObject, then PrimaryId,
            /// SecondaryId, Type, Lag and Local as plain unmanaged values.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotTaskDependency_t value)
            {
                c.DeserializeAny(out int apiVersionCopy);
                if (apiVersionCopy != SimpleStructSerializer.ApiVersion)
                {
                    throw new InvalidOperationException($"Invalid version (Actual: {apiVersionCopy}, Expected: {SimpleStructSerializer.ApiVersion}.");
                }
                c.DeserializeSpecialExpected(FormatSpecifier.ControlChars);
                SimpleStructSerializer.Deserialize(c, out value.ModelObject);
                // PrimaryId comes before SecondaryId in both methods, so the two ids keep their
                // roles across the connection.
                c.DeserializeAny(out value.PrimaryId);
                c.DeserializeAny(out value.SecondaryId);
                c.DeserializeAny(out value.Type);
                c.DeserializeAny(out value.Lag);
                c.DeserializeAny(out value.Local);
            }
            /// <summary>
            /// Writes dotTaskDependency_t. Apart from the nested ModelObject, every field here is
            /// an unmanaged value after an UnmanagedValue marker.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotTaskDependency_t value)
            {
                c.SerializeControlData(FormatSpecifier.UnmanagedValue);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.ControlChars);
                SimpleStructSerializer.Serialize(c, value.ModelObject);
                c.SerializeControlData(FormatSpecifier.UnmanagedValue);
                c.SerializeUnmanaged(in value.PrimaryId);
                c.SerializeControlData(FormatSpecifier.UnmanagedValue);
                c.SerializeUnmanaged(in value.SecondaryId);
                c.SerializeControlData(FormatSpecifier.UnmanagedValue);
                c.SerializeUnmanaged(in value.Type);
                c.SerializeControlData(FormatSpecifier.UnmanagedValue);
                c.SerializeUnmanaged(in value.Lag);
                c.SerializeControlData(FormatSpecifier.UnmanagedValue);
                c.SerializeUnmanaged(in value.Local);
            }
            /// <summary>
            /// Reads dotTaskObjectAttacher_t: the version, the nested ModelObject, Functionality,
            /// nObjects, then the aObjects array.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotTaskObjectAttacher_t value)
            {
                c.DeserializeAny(out int apiVersionCopy);
                if (apiVersionCopy != SimpleStructSerializer.ApiVersion)
                {
                    throw new InvalidOperationException($"Invalid version (Actual: {apiVersionCopy}, Expected: {SimpleStructSerializer.ApiVersion}.");
                }
                c.DeserializeSpecialExpected(FormatSpecifier.ControlChars);
                SimpleStructSerializer.Deserialize(c, out value.ModelObject);
                c.DeserializeAny(out value.Functionality);
                // nObjects is read as its own field before the array, in the same order Serialize
                // writes them.
                c.DeserializeAny(out value.nObjects);
                c.DeserializeAny(out value.aObjects);
            }
            /// <summary>
            /// Writes dotTaskObjectAttacher_t. The count and the array are written as two separate
            /// fields.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotTaskObjectAttacher_t value)
            {
                c.SerializeControlData(FormatSpecifier.UnmanagedValue);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.ControlChars);
                SimpleStructSerializer.Serialize(c, value.ModelObject);
                c.SerializeControlData(FormatSpecifier.UnmanagedValue);
                c.SerializeUnmanaged(in value.Functionality);
                c.SerializeControlData(FormatSpecifier.UnmanagedValue);
                c.SerializeUnmanaged(in value.nObjects);
                // The array gets the UnmanagedArray marker instead of UnmanagedValue, and it is
                // passed to SerializeUnmanaged without the in modifier used for single values.
                c.SerializeControlData(FormatSpecifier.UnmanagedArray);
                c.SerializeUnmanaged(value.aObjects);
            }
            /// <summary>
            /// Reads dotTaskWorktype_t, which has only the nested ModelObject and one string. For
            /// example, the stream runs version, ControlChars, ModelObject's fields,
            /// ObjectWithType, aName, and the reads below follow that sequence step by step.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotTaskWorktype_t value)
            {
                c.DeserializeAny(out int apiVersionCopy);
                if (apiVersionCopy != SimpleStructSerializer.ApiVersion)
                {
                    throw new InvalidOperationException($"Invalid version (Actual: {apiVersionCopy}, Expected: {SimpleStructSerializer.ApiVersion}.");
                }
                c.DeserializeSpecialExpected(FormatSpecifier.ControlChars);
                SimpleStructSerializer.Deserialize(c, out value.ModelObject);
                c.DeserializeSpecialExpected(FormatSpecifier.ObjectWithType);
                c.DeserializeString(out value.aName);
            }
            /// <summary>
            /// Writes dotTaskWorktype_t as the version, the nested ModelObject after ControlChars,
            /// and aName after ObjectWithType.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotTaskWorktype_t value)
            {
                c.SerializeControlData(FormatSpecifier.UnmanagedValue);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.ControlChars);
                SimpleStructSerializer.Serialize(c, value.ModelObject);
                c.SerializeControlData(FormatSpecifier.ObjectWithType);
                c.SerializeString(value.aName);
            }
            /// <summary>
            /// Reads dotTransformationPlane_t. Unlike the model structs above it has no
            /// ModelObject, and it starts with two nested structs, MatrixToLocal then
            /// MatrixToGlobal, each behind its own ControlChars check.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotTransformationPlane_t value)
            {
                c.DeserializeAny(out int apiVersionCopy);
                if (apiVersionCopy != SimpleStructSerializer.ApiVersion)
                {
                    throw new InvalidOperationException($"Invalid version (Actual: {apiVersionCopy}, Expected: {SimpleStructSerializer.ApiVersion}.");
                }
                c.DeserializeSpecialExpected(FormatSpecifier.ControlChars);
                SimpleStructSerializer.Deserialize(c, out value.MatrixToLocal);
                c.DeserializeSpecialExpected(FormatSpecifier.ControlChars);
                SimpleStructSerializer.Deserialize(c, out value.MatrixToGlobal);
                // QueryType and ReturnValue follow the two nested structs as unmanaged values.
                c.DeserializeAny(out value.QueryType);
                c.DeserializeAny(out value.ReturnValue);
            }
            /// <summary>
            /// Writes dotTransformationPlane_t. The two nested structs are written in the same
            /// local-then-global order the reader expects.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotTransformationPlane_t value)
            {
                c.SerializeControlData(FormatSpecifier.UnmanagedValue);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.ControlChars);
                SimpleStructSerializer.Serialize(c, value.MatrixToLocal);
                c.SerializeControlData(FormatSpecifier.ControlChars);
                SimpleStructSerializer.Serialize(c, value.MatrixToGlobal);
                c.SerializeControlData(FormatSpecifier.UnmanagedValue);
                c.SerializeUnmanaged(in value.QueryType);
                c.SerializeControlData(FormatSpecifier.UnmanagedValue);
                c.SerializeUnmanaged(in value.ReturnValue);
            }

            /// <summary>
            /// Reads dotTranslateLabel_t. After the version it holds only two strings, aLabel then
            /// aTranslation, with no nested struct.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotTranslateLabel_t value)
            {
                c.DeserializeAny(out int apiVersionCopy);
                if (apiVersionCopy != SimpleStructSerializer.ApiVersion)
                {
                    throw new InvalidOperationException($"Invalid version (Actual: {apiVersionCopy}, Expected: {SimpleStructSerializer.ApiVersion}.");
                }
                c.DeserializeSpecialExpected(FormatSpecifier.ObjectWithType);
                c.DeserializeString(out value.aLabel);
                c.DeserializeSpecialExpected(FormatSpecifier.ObjectWithType);
                c.DeserializeString(out value.aTranslation);
            }
            /// <summary>
            /// Writes dotTranslateLabel_t as the version followed by two marked strings.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotTranslateLabel_t value)
            {
                c.SerializeControlData(FormatSpecifier.UnmanagedValue);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.ObjectWithType);
                c.SerializeString(value.aLabel);
                c.SerializeControlData(FormatSpecifier.ObjectWithType);
                c.SerializeString(value.aTranslation);
            }
            /// <summary>
            /// Reads dotTryGetSubdirectoryFromFileName_t as three marked strings in the order
            /// Prefix, Suffix, SubDirectory.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotTryGetSubdirectoryFromFileName_t value)
            {
                c.DeserializeAny(out int apiVersionCopy);
                if (apiVersionCopy != SimpleStructSerializer.ApiVersion)
                {
                    throw new InvalidOperationException($"Invalid version (Actual: {apiVersionCopy}, Expected: {SimpleStructSerializer.ApiVersion}.");
                }
                c.DeserializeSpecialExpected(FormatSpecifier.ObjectWithType);
                c.DeserializeString(out value.Prefix);
                c.DeserializeSpecialExpected(FormatSpecifier.ObjectWithType);
                c.DeserializeString(out value.Suffix);
                c.DeserializeSpecialExpected(FormatSpecifier.ObjectWithType);
                c.DeserializeString(out value.SubDirectory);
            }
            /// <summary>
            /// Writes the three strings in the same Prefix, Suffix, SubDirectory order that
            /// Deserialize reads them.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotTryGetSubdirectoryFromFileName_t value)
            {
                c.SerializeControlData(FormatSpecifier.UnmanagedValue);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.ObjectWithType);
                c.SerializeString(value.Prefix);
                c.SerializeControlData(FormatSpecifier.ObjectWithType);
                c.SerializeString(value.Suffix);
                c.SerializeControlData(FormatSpecifier.ObjectWithType);
                c.SerializeString(value.SubDirectory);
            }
            /// <summary>
            /// Reads dotUIModelObjectSelector_t, which has no nested struct: Functionality,
            /// nObjects, the aObjects array, then the two flags ShowDimensions and
            /// SuppressCallbacks.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotUIModelObjectSelector_t value)
            {
                c.DeserializeAny(out int apiVersionCopy);
                if (apiVersionCopy != SimpleStructSerializer.ApiVersion)
                {
                    throw new InvalidOperationException($"Invalid version (Actual: {apiVersionCopy}, Expected: {SimpleStructSerializer.ApiVersion}.");
                }
                c.DeserializeAny(out value.Functionality);
                c.DeserializeAny(out value.nObjects);
                // Unlike the other fields, this DeserializeAny call takes an extra null argument.
                // It reads the array that Serialize wrote with SerializeObject.
                c.DeserializeAny(out value.aObjects, null);
                c.DeserializeAny(out value.ShowDimensions);
                c.DeserializeAny(out value.SuppressCallbacks);
            }
            /// <summary>
            /// Writes dotUIModelObjectSelector_t. The field order must match the reads above,
            /// including the two trailing flags.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotUIModelObjectSelector_t value)
            {
                c.SerializeControlData(FormatSpecifier.UnmanagedValue);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.UnmanagedValue);
                c.SerializeUnmanaged(in value.Functionality);
                c.SerializeControlData(FormatSpecifier.UnmanagedValue);
                c.SerializeUnmanaged(in value.nObjects);
                // This array goes out with ObjectWithArrayType and SerializeObject, not the
                // UnmanagedArray path used for dotTaskObjectAttacher_t, so the two array fields
                // are encoded differently on the wire.
                c.SerializeControlData(FormatSpecifier.ObjectWithArrayType);
                c.SerializeObject(in value.aObjects);
                c.SerializeControlData(FormatSpecifier.UnmanagedValue);
                c.SerializeUnmanaged(in value.ShowDimensions);
                c.SerializeControlData(FormatSpecifier.UnmanagedValue);
                c.SerializeUnmanaged(in value.SuppressCallbacks);
            }
            /// <summary>
            /// Reads dotUndoOperation_t as Operation, the marked string aInfo, then Direction, with
            /// no nested struct.
            /// </summary>
            public static void Deserialize(IRemoteConnection c, out dotUndoOperation_t value)
            {
                c.DeserializeAny(out int apiVersionCopy);
                if (apiVersionCopy != SimpleStructSerializer.ApiVersion)
                {
                    throw new InvalidOperationException($"Invalid version (Actual: {apiVersionCopy}, Expected: {SimpleStructSerializer.ApiVersion}.");
                }
                c.DeserializeAny(out value.Operation);
                c.DeserializeSpecialExpected(FormatSpecifier.ObjectWithType);
                // aInfo sits between the two unmanaged values, so the marker check has to come
                // after Operation and before Direction.
                c.DeserializeString(out value.aInfo);
                c.DeserializeAny(out value.Direction);
            }
            /// <summary>
            /// Writes dotUndoOperation_t as the version, Operation, aInfo and Direction, matching
            /// the read order above.
            /// </summary>
            public static void Serialize(IRemoteConnection c, in dotUndoOperation_t value)
            {
                c.SerializeControlData(FormatSpecifier.UnmanagedValue);
                c.SerializeUnmanaged(in ApiVersion);
                c.SerializeControlData(FormatSpecifier.UnmanagedValue);
                c.SerializeUnmanaged(in value.Operation);
                c.SerializeControlData(FormatSpecifier.ObjectWithType);
                c.SerializeString(value.aInfo);
                c.SerializeControlData(FormatSpecifier.UnmanagedValue);
                c.SerializeUnmanaged(in value.Direction);
            }
        }
		#endregion
    }
}
