namespace Pelrimex.Common
{
	/// <summary>
	/// Processor architecture of a system; Both marks a file for every architecture.
	/// </summary>
	public enum ArchitectureSystem
	{
		Both = 0,
		X86 = 1,
		X64 = 2,
		Arm = 3,
		Arm64 = 4
	}
}
