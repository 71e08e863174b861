/*
 * Builds and checks an update image laid out as format byte, variation, major, minor, two revision
 * bytes, two zero bytes, a four-byte payload length, the payload and a trailing two-byte CRC over
 * all preceding bytes. The public constructor assembles this layout, TryParse wraps existing bytes
 * once their CRC matches, and the properties read fields at fixed offsets.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
namespace SoltaRo.Tools
{
	class UpdateFile
	{
		public const byte FormatVersion = 0x00;
		private List<byte> _Data;

		public static bool TryParse(List<byte> data, out UpdateFile target)
		{
			target = null;

			// Fourteen bytes is an image with an empty payload: twelve header bytes plus the CRC.
			if (data == null || data.Count < 14)
			{
				return false;
			}

			// The CRC covers every byte except the last two, which hold the stored value.
			ushort calcCRC = CalcCRC(ushort.MaxValue, data.GetRange(0, data.Count - 2));
			ushort storedCRC = BitConverter.ToUInt16(data.GetRange(data.Count - 2, 2).ToArray(), 0);

			if (calcCRC != storedCRC)
			{
				return false;
			}

			target = new UpdateFile(data);

			return true;
		}

		private UpdateFile(List<byte> data)
		{
			this._Data = data;
		}

		public UpdateFile(byte variation, byte major, byte minor, ushort revision, List<byte> hexData)
		{
			_Data = new List<byte>();

			_Data.Add(FormatVersion);
			_Data.Add(variation);
			_Data.Add(major);
			_Data.Add(minor);
			_Data.AddRange(BitConverter.GetBytes(revision));
			_Data.AddRange(new byte[] { 0x00, 0x00 }); //CRC-Platzhalter
			_Data.AddRange(BitConverter.GetBytes((UInt32)hexData.Count));
			_Data.AddRange(hexData);

			ushort crc = CalcCRC(ushort.MaxValue, _Data);
			_Data.AddRange(BitConverter.GetBytes(crc));
		}

		public List<byte> HexData
		{
			get
			{
				// Bytes 8 to 11 give the payload length, so the payload starts at offset 12.
				UInt32 dataLen = BitConverter.ToUInt32(_Data.GetRange(8, 4).ToArray(), 0);
				return _Data.GetRange(12, (int)dataLen);
			}
		}

		public byte Variation
		{
			get
			{
				return _Data[1];
			}
		}

		public Version Version
		{
			get
			{
				byte major = _Data[2];
				byte minor = _Data[3];
				ushort revision = BitConverter.ToUInt16(_Data.GetRange(4, 2).ToArray(), 0);

				return new Version(major, minor, revision);
			}
		}

		public ReadOnlyCollection<byte> GetData()
		{
			return _Data.AsReadOnly();
		}

		private static ushort CalcCRC(ushort srcCRC, List<byte> data)
		{
			ushort reverseCRC = srcCRC;

			foreach (byte item in data)
			{
				reverseCRC = (ushort)(reverseCRC ^ item);
				for (int bit = 8; bit > 0; bit--)
				{
					if ((reverseCRC & 0x0001) != 0)
					{
						// Processes each byte least significant bit first with the reflected
						// polynomial 0xA001, starting from 0xFFFF.
						reverseCRC = (ushort)((reverseCRC >> 1) ^ 0xA001);
					}
					else
					{
						reverseCRC >>= 1;
					}
				}
			}

			return reverseCRC;
		}
	}
}
