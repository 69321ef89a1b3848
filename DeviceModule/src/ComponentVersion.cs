using System;

namespace DeviceModule
{
	/// <summary>
	/// 组件版本管理类
	/// </summary>
	public class ComponentVersion
	{
		/// <summary>
		/// 设备模块版本
		/// 100 - 1.0.0.0版本
		/// </summary>
		public static int ProductVersion;

		/// <summary>
		/// 设备模块版本
		/// </summary>
		public static string componentVersion;

		static ComponentVersion()
		{
			componentVersion = GetComponentVersion(System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
			ProductVersion = GetProductVersion(componentVersion);
		}

		/// <param name="version">1.2.3 取3</param>
		private static int GetProductVersion(string version)
		{
			// The version string must have at least three dot-separated parts, or arr[2] throws.
			string[] arr = version.Split('.');

			return int.Parse(arr[2]);
		}

		/// <param name="version">1.2.3.4 取1.2.3</param>
		private static string GetComponentVersion(string version)
		{
			string[] arr = version.Split('.');

			return string.Format("{0}.{1}.{2}", arr[0], arr[1], arr[2]);
		}
	}
}
