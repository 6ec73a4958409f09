/*
 * Round-trip tests for SimpleBinarySerializer over a Box graph. The graph holds a UTC DateTime, a
 * Guid, an int array, a nullable, a decimal, a Type, boxed values and a list of shapes. NewGraph
 * adds the same child twice and points it back at the root, so shared and cyclic references can be
 * checked after deserializing, with and without reference tracking. Other tests cover
 * ISerializable callbacks, the Serializable wrapper under BinaryFormatter, a type resolver that
 * knows too few types, and types the serializer refuses.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Tekla.Technology.Serialization;
using Tekla.Technology.Serialization.TypeResolvers;
using Xunit;

namespace Serialization.Tests
{
    [Serializable]
    public abstract class Shape
    {
        public string Name;
    }

    [Serializable]
    public sealed class Box : Shape
    {
        /// <summary>
        /// Set only through the constructor; the Width check after the round trip shows this
        /// private readonly field is carried too.
        /// </summary>
        private readonly double _width;
        public Box(double width) { _width = width; }
        public double Width => _width;
        public DateTime Created;
        public Guid Id;
        public int[] Counts;
        public List<Shape> Children = new List<Shape>();
        public Shape Parent;
        public object Tag;
        public Type Kind;
        public int? Maybe;
        public decimal Price;
    }

    [Serializable]
    public class Counted : ISerializable
    {
        /// <summary>
        /// Excluded from serialization and bumped by the OnSerializing callback, so it counts how
        /// many times that callback ran.
        /// </summary>
        [NonSerialized] public int Serializing;
        public Counted() { }
        /// <summary>
        /// Deserializing constructor for the ISerializable contract; GetObjectData writes nothing,
        /// so no fields travel through it.
        /// </summary>
        protected Counted(SerializationInfo info, StreamingContext context) { }
        public void GetObjectData(SerializationInfo info, StreamingContext context) { }
        [OnSerializing]
        protected void CountSerializing(StreamingContext context) { Serializing++; }
    }

    [Serializable]
    public sealed class CountedPart : Counted
    {
        public CountedPart() { }
        /// <summary>
        /// CountedPart adds no callback of its own, so the one inherited from Counted is expected
        /// to fire exactly once per Serialize.
        /// </summary>
        private CountedPart(SerializationInfo info, StreamingContext context) : base(info, context) { }
    }

    /// <summary>
    /// NotMarked lacks [Serializable], and Remote is a MarshalByRefObject; the rejection test uses
    /// both.
    /// </summary>
    public class NotMarked
    {
        public int Value;
    }

    public sealed class Remote : MarshalByRefObject
    {
    }

    public class SimpleBinarySerializerTests
    {
        private static Box NewGraph()
        {
            var root = new Box(2.5) { Name = "root", Created = new DateTime(2024, 5, 6, 7, 8, 9, DateTimeKind.Utc), Id = Guid.NewGuid(), Counts = new[] { 1, -2, 300 }, Tag = 42, Kind = typeof(List<Shape>), Maybe = 7, Price = 12345678.9012m };
            // The child points back to the root, making a cycle, and its Tag is a string while the
            // root's is a boxed int.
            var child = new Box(1) { Name = "child", Parent = root, Tag = "root" };
            root.Children.Add(child);
            // The same instance is added twice, so the copy should hold one object in both slots.
            root.Children.Add(child);
            return root;
        }

        [Fact]
        public void ObjectGraphRoundTrips()
        {
            Box root = NewGraph();

            // Serialized with Shape as the static type, so the Box must be recreated from its
            // recorded runtime type.
            var copy = SimpleBinarySerializer.SerializationRoundTrip<Shape>(root) as Box;

            Assert.NotNull(copy);
            Assert.Equal("root", copy.Name);
            Assert.Equal(2.5, copy.Width);
            Assert.Equal(root.Created, copy.Created);
            Assert.Equal(DateTimeKind.Utc, copy.Created.Kind);
            Assert.Equal(root.Id, copy.Id);
            Assert.Equal(new[] { 1, -2, 300 }, copy.Counts);
            Assert.Equal(42, copy.Tag);
            Assert.Equal(typeof(List<Shape>), copy.Kind);
            Assert.Equal(7, copy.Maybe);
            Assert.Equal(root.Price, copy.Price);
            Assert.Equal(2, copy.Children.Count);
            Assert.Equal("child", copy.Children[0].Name);
            Assert.Equal("root", ((Box)copy.Children[0]).Tag);
            // The child's Maybe was never set, so null must survive the trip.
            Assert.Null(((Box)copy.Children[0]).Maybe);
        }

        [Fact]
        public void SerializableSurvivesBinaryFormatter()
        {
            Serializable<List<Shape>> wrapped = new List<Shape> { NewGraph() };
            var formatter = new BinaryFormatter();
            using var stream = new MemoryStream();

            formatter.Serialize(stream, wrapped);
            stream.Position = 0;
            List<Shape> list = (Serializable<List<Shape>>)formatter.Deserialize(stream);

            var root = (Box)Assert.Single(list);
            Assert.Equal("root", root.Name);
            // The child's Parent must be the very root instance after BinaryFormatter.
            Assert.Same(root, ((Box)root.Children[0]).Parent);
        }

        [Fact]
        public void SharedReferencesAreRestoredAsOneInstanceUnlessTrackingIsOff()
        {
            var copy = (Box)SimpleBinarySerializer.SerializationRoundTrip<Shape>(NewGraph());
            Assert.Same(copy.Children[0], copy.Children[1]);
            Assert.Same(copy, ((Box)copy.Children[0]).Parent);

            var chain = new Box(1) { Tag = new Box(2) };
            var config = new SimpleBinarySerializerConfig { NoReferenceTracking = true };
            // With tracking off, the same chain given twice comes back as two separate objects,
            // while the nested Box in Tag still keeps its width of 2.
            var pair = SimpleBinarySerializer.SerializationRoundTrip(new[] { chain, chain }, config);
            Assert.NotSame(pair[0], pair[1]);
            Assert.Equal(2, ((Box)pair[1].Tag).Width);
        }

        [Fact]
        public void ABaseClassCallbackRunsOnce()
        {
            var part = new CountedPart();

            // The returned bytes are discarded; only the callback count is checked.
            SimpleBinarySerializer.Serialize<object>(part);

            Assert.Equal(1, part.Serializing);
        }

        [Fact]
        public void UnknownTypeNameFailsToResolve()
        {
            byte[] bytes = SimpleBinarySerializer.Serialize<object>(new Box(1));
            // This resolver is built knowing only Shape, so the Box type name written in the bytes
            // cannot be resolved.
            var config = new SimpleBinarySerializerConfig { TypeResolver = KnownTypeResolver.BuildNew().With(typeof(Shape)).Create() };

            var e = Assert.Throws<InvalidOperationException>(() => SimpleBinarySerializer.Deserialize<object>(bytes, config));
            Assert.Contains("Failed to resolve type 'Serialization.Tests.Box", e.Message);
        }

        [Fact]
        public void TypesThatCannotBeSerializedAreRejected()
        {
            // With NotMarked as the generic argument, the failure comes as a
            // TypeInitializationException wrapping InvalidOperationException; for Remote, passed
            // as object, NotSupportedException is thrown directly.
            var notMarked = Assert.Throws<TypeInitializationException>(() => SimpleBinarySerializer.Serialize(new NotMarked()));
            Assert.IsType<InvalidOperationException>(notMarked.InnerException);

            Assert.Throws<NotSupportedException>(() => SimpleBinarySerializer.Serialize<object>(new Remote()));
        }
    }
}
