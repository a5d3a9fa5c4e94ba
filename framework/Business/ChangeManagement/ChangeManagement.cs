namespace BrariVan.Business.ChangeManagement
{
	using System;
	using System.Globalization;
	using System.Linq;

	using BrariVan.Core.BOM.Administration;
	using BrariVan.Core.BOM.ChangeManagement;
	using BrariVan.Core.DataAccess;

	/// <summary>
	/// The change management service.
	/// </summary>
	public class ChangeManagement : IDisposable
	{
		/// <summary>Creates the service (see <see cref="ChangeManagementFactory"/>).</summary>
		internal ChangeManagement()
		{
		}

		/// <summary>
		/// True if <paramref name="user"/> reviews changes under any change management policy
		/// (stored policies' id list field "Reviewers").
		/// </summary>
		public bool IsChangeReviewerOnPolicy(DBSession session, User user)
		{
			string id = user.Id.ToString(CultureInfo.InvariantCulture);
			return session.Store.Select(EntityMap.Of(typeof(ChangeManagementPolicy)).Table,
				r => (r.GetValue<string>("Reviewers") ?? "").Split(',').Any(i => i.Trim() == id)).Count > 0;
		}

		/// <summary>Releases the service.</summary>
		public void Dispose()
		{
		}
	}
}
