/*
 * Lists conflict-handling policies; Override shares PrimarySource's value, so they compare equal.
 */
namespace ElraTra.NSuite.Common.Global
{
	/// <summary>
	/// EnumConflictProcessPolicies 的摘要说明。
	/// </summary>
	public enum EnumConflictProcessPolicy
	{
		PrimaryTarget,
		PrimarySource,
		Merge,
		Override = PrimarySource
	}
}
