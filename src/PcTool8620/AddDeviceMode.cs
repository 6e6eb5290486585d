/*
 * Choices for adding a device when duplicates may already exist.
 */
namespace PcTool8620
{
	public enum AddDeviceMode
	{
		AddWithoutCondition,
		AddAndRemoveExistingDuplicates,
		SkipDuplicates
	}
}
