/*
 * Writes a device's persistent parameters to an XML file as a ModbusConfiguratorStore root holding
 * one Device element, with one child element per parameter. The public Save opens the writer and
 * keeps it in a field. The private Save then reads each parameter property and sends it to the
 * WriteElement overload that matches its type.
 */
using System;
using System.Xml;
using CommandTransactionLib;
using ModbusCommandsLib;

namespace ModbusKonfigurator
{
    class DeviceParamSaver
    {
        private IPersistentParameters parameters;
        private string fileName;
        /// <summary>
        /// Holds the writer only while the public Save runs. The private Save and every
        /// WriteElement depend on it being set and still open, so they must not be called outside
        /// that using block.
        /// </summary>
        private XmlWriter xml;

        public DeviceParamSaver(IPersistentParameters parameters)
        {
            this.parameters = parameters;
        }

        public void Save(string fileName)
        {
            this.fileName = fileName;
            // Output is indented and has no XML declaration, so the file begins directly with the
            // root element.
            XmlWriterSettings settings = new XmlWriterSettings ();
            settings.Indent = true;
            settings.OmitXmlDeclaration = true;

            // Disposing the writer at the end of the block flushes it and closes the file, even
            // when writing throws.
            using (XmlWriter xml = XmlWriter.Create (fileName, settings)) 
            {
                this.xml = xml;
                Save ();
            }
        }

        private void Save()
        {            
            xml.WriteStartElement("ModbusConfiguratorStore");

            xml.WriteStartElement("Device");

            WriteElement(ParamNames.DeviceId, parameters.DeviceId);
            WriteElement(ParamNames.ManufacturerIdCode, parameters.ManufacturerIdCode);
            WriteElement(ParamNames.ManufacturerDeviceTypeCode, parameters.ManufacturerDeviceTypeCode);

            WriteElement(ParamNames.NumberOfPreambles, parameters.NumberOfPreambles);
            WriteElement(ParamNames.UniversalCommandRevision, parameters.UniversalCommandRevision);
            WriteElement(ParamNames.TransmitterSpecCmdRev, parameters.TransmitterSpecCmdRev);
            WriteElement(ParamNames.SoftwareRevision, parameters.SoftwareRevision);
            WriteElement(ParamNames.HardwareRevision, parameters.HardwareRevision);
            WriteElement(ParamNames.DeviceFunctionFlags, parameters.DeviceFunctionFlags);
            WriteElement(ParamNames.SensorSerialNumber, parameters.SensorSerialNumber);
            WriteElement(ParamNames.PrivateLabelDistributorCode, parameters.PrivateLabelDistributorCode);
            WriteElement(ParamNames.FinalAssemblyNumber, parameters.FinalAssemblyNumber);
            WriteElement(ParamNames.PoolingAddress, parameters.PoolingAddress);
            WriteElement(ParamNames.BusAddress, parameters.BusAddress);
            // Date is the text of the date box, so it goes through the string overload.
            WriteElement(ParamNames.Date, parameters.Date);
            WriteElement(ParamNames.Descriptor, parameters.Descriptor);
            WriteElement(ParamNames.Message, parameters.Message);
            WriteElement(ParamNames.Tag, parameters.Tag);
            WriteElement(ParamNames.UnitCode, parameters.UnitCode);
            WriteElement(ParamNames.BaudRate, parameters.BaudRate);
            WriteElement(ParamNames.Damping, parameters.Damping);
            WriteElement(ParamNames.Parity, parameters.Parity);
            WriteElement(ParamNames.StopBits, parameters.StopBits);
            WriteElement(ParamNames.PortDefaultSettings, parameters.PortDefaultSettings);
            WriteElement(ParamNames.WriteProtected, parameters.WriteProtected);
            WriteElement(ParamNames.UpperRangeValue, parameters.UpperRangeValue);
            WriteElement(ParamNames.LowerRangeValue, parameters.LowerRangeValue);

            // Closes Device first and then the root; if either call is dropped or the two are
            // swapped, the document is left unbalanced.
            xml.WriteEndElement();

            xml.WriteEndElement();
        }

        private void WriteElement(ParamNames name, int value)
        {
            // The enum member name becomes the element name, so ParamNames.Tag gives a Tag
            // element, and renaming a member changes the file format.
            xml.WriteStartElement(name.ToString());
            // WriteValue writes the int in invariant XML form, so -5 is written as -5 with no
            // culture-specific signs or separators.
            xml.WriteValue(value);
            xml.WriteEndElement();
        }

        private void WriteElement(ParamNames name, string value)
        {
            xml.WriteStartElement(name.ToString());
            // WriteString escapes characters such as < and &, so free text like Message or
            // Descriptor keeps the document well-formed.
            xml.WriteString(value);
            xml.WriteEndElement();
        }

        private void WriteElement(ParamNames name, bool value)
        {
            xml.WriteStartElement(name.ToString());
            // bool.ToString gives True or False with a capital letter, not the lowercase form
            // WriteValue would write, so a reader of this file must accept that spelling.
            xml.WriteString(value.ToString());
            xml.WriteEndElement();
        }

        /// <summary>
        /// XmlWriter writes the date in the XML (ISO 8601) form, whatever the machine's regional
        /// settings.
        /// </summary>
        private void WriteElement(ParamNames name, DateTime value)
        {
            xml.WriteStartElement(name.ToString());
            xml.WriteValue(value);
            xml.WriteEndElement();
        }
    }
}
