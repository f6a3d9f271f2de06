using System.Runtime.InteropServices;

namespace Pelrimex.Common
{
	/// <summary>
	/// Facts about the running system.
	/// </summary>
	public static class Windows
	{
		/// <summary>
		/// Architecture of the operating system (not of this process).
		/// </summary>
		public static ArchitectureSystem ComputerSystemArchType {
			get {
				switch (RuntimeInformation.OSArchitecture) {
					case Architecture.X86: return ArchitectureSystem.X86;
					case Architecture.Arm: return ArchitectureSystem.Arm;
					case Architecture.Arm64: return ArchitectureSystem.Arm64;
					default: return ArchitectureSystem.X64;
				}
			}
		}
	}
}
