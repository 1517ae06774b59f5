using System;

namespace Pelnelix.Lib.File 
{
	/// <summary>
	/// Item that contain file information of a long path
	/// </summary>
	public class LongPathFileInfo
	{
		/// <summary>
		/// Short file name (for this class same of FileName)
		/// </summary>
		public string Name { get; set; }
		/// <summary>
		/// Absolute file path
		/// </summary>
		public string FullName { get; set; }
		/// <summary>
		/// Size of file in byte
		/// </summary>
		public long Length { get; set; }
		/// <summary>
		/// Creation date
		/// </summary>
		public DateTime CreationTime { get; set; }
		/// <summary>
		/// Last update date
		/// </summary>
		public DateTime LastWriteTime { get; set; }
		/// <summary>
		/// Is the file read only
		/// </summary>
		public bool IsReadOnly { get; set; }
		/// <summary>
		/// Is file path too long (probably 255 character for drive)
		/// </summary>
		public bool IsTooLong { get; set; }
	}
}
