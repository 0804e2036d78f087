using System;

namespace RichTextPad
{
	/// <summary>
	/// Implemented by the form that opens the files listed by a RecentFilesManager.
	/// </summary>
	public interface RecentFilesClient
	{
		void OpenRecentFile(string fileName);
	}
}
