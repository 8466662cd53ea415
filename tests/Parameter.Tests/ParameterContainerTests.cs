/*
 * Exercises the parameter container on a small in-memory layout. LoadContainer deserializes the
 * XML, attaches a context and fills default values; the tests then look up parameters by path,
 * change values and call WriteConfiguration, which hands the configuration to the context.
 * ChecksumOnlyContext turns that call into a hex string, so comparing strings shows whether the
 * written configuration changed. The tests cover undo and redo, conditions on a decision
 * parameter, declaration order, placeholders in names of imported sets, and range validation.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Telnelin.Parameter;
using Telnelin.Parameter.Serialized;
using System.IO;
using System.Xml.Serialization;
using Xunit;

namespace Parameter.Tests
{
    /// <summary>
    /// Stores nothing; its checksum is the container's own InternalChecksum of the written
    /// configuration, in hex.
    /// </summary>
    public class ChecksumOnlyContext : IConfigurationContext
    {
        public XmlParameterLayout XmlParameterLayout { get; set; }
        public ReadOnlyCollection<IChecksum> ChecksumProvider { get; set; }
        public IDictionary<string, IExternalConfigurationItem> ExternalConfiguration { get; } = new Dictionary<string, IExternalConfigurationItem>();
        /// <summary>
        /// The signature is empty and IsSignatureUsed returns false, so nothing here signs the
        /// configuration.
        /// </summary>
        public string ConfigurationSignature { get; set; } = string.Empty;
        public bool IsSignatureUsed() { return false; }
        /// <summary>
        /// Set in WriteConfiguration and emptied in OnParameterChanged, so a test must write after
        /// each change before reading it.
        /// </summary>
        public string ConfigurationChecksum { get; private set; }
        public string ConfigTimeDisplay { get; set; }
        public DateTime ConfigTime { get; set; }

        public object WriteConfiguration(Configuration configuration)
        {
            // BitConverter.ToString gives upper-case hex pairs joined by dashes, for example bytes
            // 0x0A and 0xFF become "0A-FF".
            ConfigurationChecksum = BitConverter.ToString(configuration.InternalChecksum);
            return ConfigurationChecksum;
        }

        /// <summary>
        /// Reading does nothing; no test here loads a stored configuration.
        /// </summary>
        public void ReadConfiguration(object objectData, Configuration configuration) { }

        /// <summary>
        /// After a change, the checksum stays empty until the next WriteConfiguration.
        /// </summary>
        public void OnParameterChanged(string id) { ConfigurationChecksum = string.Empty; }
    }

    /// <summary>
    /// Every test loads its own container, so values changed in one test never reach another.
    /// </summary>
    public class ParameterContainerTests
    {
        // Root holds a decision parameter Mode, a parameter Speed whose value reference depends on
        // Mode, and two imported instances of the set Extra.
        private const string Layout = @"<?xml version='1.0' encoding='utf-8'?>
<ParameterLayout version='1.0'>
  <Metadata><Entry id='BootParameterSet'>Root</Entry></Metadata>
  <Resources>
    <Resource culture='' default='true'>
      <String id='Root'>Device</String>
      <String id='Root.Mode'>Mode</String>
      <String id='Root.Speed'>Speed</String>
      <String id='Root.Extra'>Extra {Extra}</String>
      <String id='Root.Extra.Gain'>Gain of output {Extra}</String>
    </Resource>
  </Resources>
  <ParameterTemplates><ParameterTemplate id='Plain' /></ParameterTemplates>
  <ValueTemplates>
    <ValueTemplate id='ModeEnum' class='Enum' dataType='Text'>
      <Enums><Enum id='ModeA'>A</Enum><Enum id='ModeB'>B</Enum></Enums>
    </ValueTemplate>
    <ValueTemplate id='SpeedRange' class='Range' dataType='Long'><Range min='0' max='100' step='1' unit='mm' /></ValueTemplate>
    <ValueTemplate id='Off' class='Enum' dataType='Text'><Enums><Enum id='Off'>inactive</Enum></Enums></ValueTemplate>
    <ValueTemplate id='GainRange' class='Range' dataType='Long'><Range min='0' max='10' step='1' /></ValueTemplate>
  </ValueTemplates>
  <ParameterSets>
    <ParameterSet id='Root'>
      <Constraints>
        <Constraint match='*'><Import type='ParameterSet' refID='Root.Extra' maxOccurs='2' /></Constraint>
      </Constraints>
      <Parameters>
        <Parameter id='Root.Mode' template='Plain' decisionParameter='true'>
          <ValueReferences><ValueReference match='*' template='ModeEnum'><Default>A</Default></ValueReference></ValueReferences>
        </Parameter>
        <Parameter id='Root.Speed' template='Plain'>
          <ValueReferences>
            <ValueReference match=""Root.Mode == 'A'"" template='SpeedRange'><Default>10</Default></ValueReference>
            <ValueReference match=""Root.Mode == 'B'"" template='Off'><Default>inactive</Default></ValueReference>
          </ValueReferences>
        </Parameter>
      </Parameters>
    </ParameterSet>
    <ParameterSet id='Root.Extra'>
      <Parameters>
        <Parameter id='Root.Extra.Gain' template='Plain'>
          <ValueReferences><ValueReference template='GainRange'><Default>1</Default></ValueReference></ValueReferences>
        </Parameter>
      </Parameters>
    </ParameterSet>
  </ParameterSets>
</ParameterLayout>";

        /// <summary>
        /// The context is attached before the layout is assigned and defaults are set. The optional
        /// layout lets a test load a rearranged copy of Layout.
        /// </summary>
        private static ParameterContainer LoadContainer(ChecksumOnlyContext context, string layout = Layout)
        {
            ParameterContainer container = new ParameterContainer();
            container.ConfigurationContext = context;
            // XmlSerializer reads straight from the string, so a malformed layout throws here,
            // before any assertion.
            container.XmlParameterLayout = (XmlParameterLayout)new XmlSerializer(typeof(XmlParameterLayout)).Deserialize(new StringReader(layout));
            // This fills each parameter from its Default element: Mode starts at A and Speed at
            // 10.
            container.InitializeDefaultValues();
            return container;
        }

        [Fact]
        public void ChangedValueChangesChecksumAndUndoRedoRestoreIt()
        {
            ChecksumOnlyContext context = new ChecksumOnlyContext();
            ParameterContainer container = LoadContainer(context);
            // Paths give the instance after each set, as Root:1[1] for the single root; Extra:2[2]
            // further down selects the second import.
            IParameter speed = container.GetParameter("Root:1[1].Speed");
            // The first write records the checksum of the untouched defaults.
            container.WriteConfiguration();
            string defaultChecksum = container.ConfigurationChecksum;

            // 20 lies inside SpeedRange (0 to 100), so the value is accepted.
            speed.Data.StringValue = "20";
            container.WriteConfiguration();
            string changedChecksum = container.ConfigurationChecksum;
            Assert.NotEqual(defaultChecksum, changedChecksum);

            // The test expects the checksum after undo to equal the default one, so the checksum
            // depends on the values alone, not on the edit history.
            speed.Undo();
            container.WriteConfiguration();
            Assert.Equal("10", speed.Data.StringValue);
            Assert.Equal(defaultChecksum, container.ConfigurationChecksum);

            // Redo reapplies 20, and the checksum must match the changed one again.
            speed.Redo();
            container.WriteConfiguration();
            Assert.Equal("20", speed.Data.StringValue);
            Assert.Equal(changedChecksum, container.ConfigurationChecksum);
        }

        [Fact]
        public void ConditionOnDecisionParameterSwitchesParameterInactive()
        {
            ParameterContainer container = LoadContainer(new ChecksumOnlyContext());
            IParameter speed = container.GetParameter("Root:1[1].Speed");
            // With Mode at A, Speed matches its first value reference, SpeedRange.
            Assert.True(speed.IsAvailable());

            // Setting the decision parameter to B leaves Speed only the 'Off' reference, which the
            // test expects to make it unavailable.
            container.GetParameter("Root:1[1].Mode").Data.StringValue = "B";

            Assert.False(speed.IsAvailable());
        }

        [Fact]
        public void ConditionOnALaterParameterEnumeratesIt()
        {
            // Speed, whose value references ask for Mode, comes first in its set
            int speedAt = Layout.IndexOf("        <Parameter id='Root.Speed'");
            // Cuts Speed's block up to the closing Parameters tag and inserts it before Mode's
            // block. Mode's index comes from the unchanged Layout, which works because Mode
            // precedes Speed, so removing Speed does not move it.
            string speed = Layout.Substring(speedAt, Layout.IndexOf("      </Parameters>") - speedAt);
            string layout = Layout.Remove(speedAt, speed.Length).Insert(Layout.IndexOf("        <Parameter id='Root.Mode'"), speed);

            ParameterContainer container = LoadContainer(new ChecksumOnlyContext(), layout);

            // Speed gets its default 10 only if its condition on Mode can be evaluated even though
            // Mode is declared after it.
            Assert.Equal("10", container.GetParameter("Root:1[1].Speed").Data.StringValue);
        }

        [Fact]
        public void NameOfImportedInstanceResolvesItsPath()
        {
            ParameterContainer container = LoadContainer(new ChecksumOnlyContext());

            // The {Extra} placeholder in the resource string is filled from the path, so the
            // second import reads "Gain of output 2".
            Assert.Equal("Gain of output 2", container.GetParameter("Root:1[1].Extra:2[2].Gain").Name);
        }

        [Fact]
        public void ValueOutOfRangeIsRefused()
        {
            ParameterContainer container = LoadContainer(new ChecksumOnlyContext());
            IParameter speed = container.GetParameter("Root:1[1].Speed");

            // 500 is above SpeedRange's maximum of 100. The setter throws a plain Exception with
            // this message and must leave the old value in place.
            Exception refused = Assert.Throws<Exception>(() => speed.Data.StringValue = "500");

            Assert.Equal("Validation failed: Value out of range.", refused.Message);
            Assert.Equal("10", speed.Data.StringValue);
        }
    }
}
