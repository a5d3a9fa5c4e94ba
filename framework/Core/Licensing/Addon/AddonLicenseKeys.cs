namespace BrariVan.Core.Licensing.Addon
{
	/// <summary>The licence keys of the add-on products, as passed to <see cref="License.IsItemLicensed(string)"/>.</summary>
	public static class AddonLicenseKeys
	{
		/// <summary>The merge service.</summary>
		public const string MergeService = "MERGESERVICE";
		/// <summary>Work order templates.</summary>
		public const string Templates = "TEMPLATES";
		/// <summary>The notification and escalation agent.</summary>
		public const string NotificationAgent = "TIAGENT";
		/// <summary>The e-mail monitor.</summary>
		public const string EmailMonitor = "TIRECEIVE";
	}
}
