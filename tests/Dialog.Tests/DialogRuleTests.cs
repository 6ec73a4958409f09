/*
 * Covers the edges the dialog jobs rely on. The rebar callback is tried with and without a
 * handler. Long string values are split across indexed fields, and a host value of a different
 * data type is ignored. Attribute names cannot be redefined with another type, and attribute XML
 * must have a config root. The unit helper has a null result, and controls are tagged with missing
 * or unknown attribute types. Each test that reaches the host installs a fresh DialogFake first.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using GarlaDor.Datatype;
using GarlaDor.DialogInternal;
using Xunit;

namespace GarlaDor.Dialog.Tests
{
    /// <summary>The rules and error paths the dialog jobs rest on.</summary>
    public sealed class DialogRuleTests
    {
        [Fact]
        public void RebarRequestReachesTheHandlerWithUnsetRadiusAsNaNAndTheChoiceGoesBackToTheHost()
        {
            DialogFake fake = DialogFake.Install();
            // With no handler created yet, the callback returns false.
            Assert.False(ManagedRebarSelectionDialogInterface.AttributeRequestedCallback(new NativeDialogOwner(new IntPtr(7)), "16", "B500B", 0, 1));

            using (RebarAttibuteRequestHandler handler = new RebarAttibuteRequestHandler())
            {
                RebarAttributes received = null;
                // The handler answers as a dialog would: it sends a chosen value, then disposes
                // the owner. The fake records the value as "changed" with the handle 7, then size,
                // grade and radius joined by "|", and disposal as "free 7".
                handler.AttributeRequestedEvent += (owner, args) =>
                {
                    received = args.Attributes;
                    ((RebarDialogOwner)owner).OnValueChanged(new RebarAttributes { Size = "20", Grade = "B500B", BendingRadius = 80 });
                    ((RebarDialogOwner)owner).Dispose();
                };
                Assert.True(ManagedRebarSelectionDialogInterface.AttributeRequestedCallback(new NativeDialogOwner(new IntPtr(7)), "16", "B500B", 0, 1));
                // The radius arrives as 0 in the call, and the handler sees it as NaN.
                Assert.True(double.IsNaN(received.BendingRadius));
                Assert.Equal(new[] { "changed 7 20|B500B|80", "free 7" }, fake.Calls);
            }
            // Once the handler is disposed, the callback returns false again, here with a radius
            // of 12.
            Assert.False(ManagedRebarSelectionDialogInterface.AttributeRequestedCallback(new NativeDialogOwner(new IntPtr(7)), "16", "B500B", 12, 1));
        }

        [Fact]
        public void LongStringValueIsSplitIntoRegisteredIndexedFieldsOf79Characters()
        {
            DialogFake fake = DialogFake.Install();
            AttributeManager manager = new AttributeManager();
            AttributeInfo info = manager.AddAttribute("lengths", typeof(DistanceList));
            DistanceList lengths = new DistanceList();
            // Twenty-five distances, 1000 to 25000, make a text long enough to need two indexed
            // fields.
            for (int i = 1; i <= 25; i++)
                lengths.Add(new Distance(1000 * i));
            info.Value = lengths;

            // The storage is used with a dialog name of "Dialog", and the values go to the fake
            // under their names.
            new GarlaDor.DialogInternal.DialogDataStorage().SetVariable(info, "Dialog");

            string text = fake.Values["lengths"].stringValue;
            string first = GarlaDor.Internal.GarlaDorDatabaseHelper.GetIndexedAttributeName("lengths", 0);
            // The main field holds the full text. Indexed field k holds the text from character
            // 79×(k+1) on: field 0 from 79, field 1 from 158. The length check above makes sure
            // field 1 exists.
            Assert.True(text.Length > 158);
            Assert.Equal(text.Substring(79), fake.Values[first].stringValue);
            Assert.Equal(text.Substring(158), fake.Values[GarlaDor.Internal.GarlaDorDatabaseHelper.GetIndexedAttributeName("lengths", 1)].stringValue);
            // Indexed field 0 is registered like a normal attribute, with a "sel:" toggle of its
            // own name and value type 2.
            Assert.Contains(fake.Definitions, d => d.name == first && d.toggleName == "sel:" + first && d.valueType == 2);
        }

        [Fact]
        public void HostValueOfAnotherTypeLeavesTheStoredValue()
        {
            DialogFake fake = DialogFake.Install();
            DialogDataStorage storage = new DialogDataStorage();
            // The host's value is changed to a String holding "20" while the stored attribute is a
            // Distance. GetVariable then keeps the earlier 10.
            storage.SetVariable("length", new Distance(10));
            fake.Values["length"] = new dotdiaAttributeValue_t { type = dotdiaAttributeDataType_e.String, stringValue = "20" };
            Assert.Equal(10, ((Distance)storage.GetVariable("length")).Millimeters);
        }

        [Fact]
        public void AttributeOfTheSameNameMustKeepItsType()
        {
            AttributeManager manager = new AttributeManager();
            AttributeInfo first = manager.AddAttribute("length", typeof(Distance));
            // Adding the same name with the same type returns the existing info, and the third
            // argument true turns on its filter flag.
            Assert.Same(first, manager.AddAttribute("length", typeof(Distance), true));
            Assert.True(first.HasFilter);
            // Adding the same name with another type throws InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => manager.AddAttribute("length", typeof(GarlaDor.Datatype.Double)));
        }

        [Fact]
        public void AttributeFileMustHaveConfigRootAndKeepsValuesItLacks()
        {
            AttributeManager manager = new AttributeManager();
            AttributeInfo length = manager.AddAttribute("length", typeof(Distance));
            AttributeInfo factor = manager.AddAttribute("factor", typeof(GarlaDor.Datatype.Double));
            length.Value = new Distance(5);
            factor.Value = new GarlaDor.Datatype.Double(0.5);

            // Only length is in the file, so factor keeps its 0.5. A document whose root is not
            // config throws XmlException.
            manager.LoadXml(new MemoryStream(Encoding.UTF8.GetBytes("<?xml version=\"1.0\"?><config><attribute name=\"length\">7.5</attribute></config>")));
            Assert.Equal(7.5, ((Distance)length.Value).Millimeters);
            Assert.Equal(0.5, ((GarlaDor.Datatype.Double)factor.Value).Value);

            Assert.Throws<XmlException>(() => manager.LoadXml(new MemoryStream(Encoding.UTF8.GetBytes("<?xml version=\"1.0\"?><attributes/>"))));
        }

        [Fact]
        public void UnitHelperGivesNullWhenTheHostRefuses()
        {
            DialogFake fake = DialogFake.Install();
            // The fake does not answer the unit label call itself, so the helper gets the default
            // answer and returns null.
            Assert.Null(UnitHelper.GetUnitLabel(dotdiaUnitTypes_e.INPUT_LENGTH_UNIT));
        }

        [DisplayFact]
        public void ControlWithoutAttributeTypeOrWithAnUnknownOneIsRejected()
        {
            Display.Ensure();
            using (TextBox box = new TextBox { Name = "box" })
            {
                StructuresExtender extender = new StructuresExtender();
                // A control with no attribute name gives null. With a name but no type it throws
                // ArgumentException, and with a type name that cannot be loaded it throws
                // TypeLoadException naming the type.
                Assert.Null(DialogTag.Create(box, extender));
                extender.SetAttributeName(box, "length");
                Assert.Throws<ArgumentException>(() => DialogTag.Create(box, extender));
                extender.SetAttributeTypeName(box, "Furlong");
                Assert.Contains("Invalid AttributeTypeName Furlong", Assert.Throws<TypeLoadException>(() => DialogTag.Create(box, extender)).Message);
            }
        }
    }
}
