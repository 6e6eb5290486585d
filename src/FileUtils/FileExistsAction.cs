/*
 * Choices for handling a target file that already exists.
 */
namespace FileUtils
{
	public enum FileExistsAction
	{
		Unspecified,
		Overwrite,
		AskForOverwrite,
		ThrowException
	}
}
