using System.Security.Cryptography;

namespace Pelrimex.Installer
{
	/// <summary>
	/// Standard CRC-32 (IEEE 802.3, reflected polynomial 0xEDB88320); the hash is its four bytes, high byte first.
	/// </summary>
	public class CRC32 : HashAlgorithm
	{
		private static uint[] table;
		private uint crc;
		
		/// <summary>
		/// Construct.
		/// </summary>
		public CRC32()
		{
			HashSizeValue = 32;
			if (table == null) {
				uint[] t = new uint[256];
				for (uint i = 0; i < 256; i++) {
					uint c = i;
					for (int k = 0; k < 8; k++) {
						c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1;
					}
					t[i] = c;
				}
				table = t;
			}
			Initialize();
		}
		
		public override void Initialize()
		{
			crc = 0xFFFFFFFF;
		}
		
		protected override void HashCore(byte[] array, int ibStart, int cbSize)
		{
			for (int i = ibStart; i < ibStart + cbSize; i++) {
				crc = table[(crc ^ array[i]) & 0xFF] ^ (crc >> 8);
			}
		}
		
		protected override byte[] HashFinal()
		{
			uint value = ~crc;
			return new byte[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
		}
	}
}
