/*
 * Defines a role name once, as a shared string constant.
 */
namespace LicensingPortal {
	public static class RoleNames {
		/// <summary>
		/// As a const, this value is copied into each compiled caller.
		/// </summary>
		public const string SUPERUSER = "Superuser";
	}
}
