/*
 * Fills an IPersistentParameters object from an XML file whose root ModbusConfiguratorStore holds
 * one Device element. The public Load opens an XmlReader into a field, which the private Load and
 * the helpers all read from in turn, and disposes it when reading ends. Each parameter is read as
 * the next sibling element, so the elements must appear in exactly the order of the assignments; a
 * different name or order makes the reader throw an XmlException. Most values are kept as strings;
 * only two are parsed as booleans.
 */
using System;
using System.Xml;

namespace ModbusKonfigurator
{
	internal class DeviceParamLoader
	{
		public DeviceParamLoader(IPersistentParameters parameters)
		{
			this.parameters = parameters;
		}

		public void Load(String fileName)
		{
			this.fileName = fileName;
			using (xml = XmlReader.Create(fileName))
				Load();
		}

		private void Load()
		{
			// Moves to the first node; if it is an XML declaration, ReadStartElement then skips
			// ahead to the root element.
			xml.Read();
			xml.ReadStartElement("ModbusConfiguratorStore");
			xml.ReadStartElement("Device");
			parameters.DeviceId = ReadElement(ParamNames.DeviceId);
			parameters.ManufacturerIdCode = ReadElement(ParamNames.ManufacturerIdCode);
			parameters.ManufacturerDeviceTypeCode = ReadElement(ParamNames.ManufacturerDeviceTypeCode);
			parameters.NumberOfPreambles = ReadElement(ParamNames.NumberOfPreambles);
			parameters.UniversalCommandRevision = ReadElement(ParamNames.UniversalCommandRevision);
			parameters.TransmitterSpecCmdRev = ReadElement(ParamNames.TransmitterSpecCmdRev);
			parameters.SoftwareRevision = ReadElement(ParamNames.SoftwareRevision);
			parameters.HardwareRevision = ReadElement(ParamNames.HardwareRevision);
			parameters.DeviceFunctionFlags = ReadElement(ParamNames.DeviceFunctionFlags);
			parameters.SensorSerialNumber = ReadElement(ParamNames.SensorSerialNumber);
			parameters.PrivateLabelDistributorCode = ReadElement(ParamNames.PrivateLabelDistributorCode);
			parameters.FinalAssemblyNumber = ReadElement(ParamNames.FinalAssemblyNumber);
			parameters.PoolingAddress = ReadElement(ParamNames.PoolingAddress);
			parameters.BusAddress = ReadElement(ParamNames.BusAddress);
			parameters.Date = ReadElement(ParamNames.Date);
			parameters.Descriptor = ReadElement(ParamNames.Descriptor);
			parameters.Message = ReadElement(ParamNames.Message);
			parameters.Tag = ReadElement(ParamNames.Tag);
			parameters.UnitCode = ReadElement(ParamNames.UnitCode);
			parameters.BaudRate = ReadElement(ParamNames.BaudRate);
			parameters.Damping = ReadElement(ParamNames.Damping);
			parameters.Parity = ReadElement(ParamNames.Parity);
			parameters.StopBits = ReadElement(ParamNames.StopBits);
			parameters.PortDefaultSettings = ReadBool(ParamNames.PortDefaultSettings);
			parameters.WriteProtected = ReadBool(ParamNames.WriteProtected);
			parameters.UpperRangeValue = ReadElement(ParamNames.UpperRangeValue);
			parameters.LowerRangeValue = ReadElement(ParamNames.LowerRangeValue);
			xml.ReadEndElement();
			xml.ReadEndElement();
		}

		private string ReadElement(ParamNames paramNames)
		{
			// Text content is read and its end tag consumed. An element with no text value, written
			// as <Name></Name> or <Name />, yields an empty string.
			return xml.ReadElementString(paramNames.ToString());
		}

		private bool ReadBool(ParamNames paramNames)
		{
			xml.ReadStartElement(paramNames.ToString());
			// bool.Parse accepts True or False in any letter case, with surrounding whitespace,
			// and throws a FormatException for anything else.
			var value = bool.Parse(xml.ReadString());
			xml.ReadEndElement();
			return value;
		}

		private DateTime ReadDate(ParamNames paramNames)
		{
			xml.ReadStartElement(paramNames.ToString());
			// DateTime.Parse uses the current culture, so the same date text can parse differently
			// on machines with other regional settings.
			var value = DateTime.Parse(xml.ReadString());
			xml.ReadEndElement();
			return value;
		}

		private IPersistentParameters parameters;
		private String fileName;
		private XmlReader xml;
	}
}
