using System;
using System.Collections;
using System.Windows.Forms;
using Microsoft.Win32;

namespace RichTextPad
{
	/// <summary>
	/// Keeps the most recently used files, newest first, in the local machine registry and lists
	/// them in a menu. Choosing one hands it to the client.
	/// </summary>
	public class RecentFilesManager
	{
		private const int MaxFiles = 5;
		private const string ValueName = "RecentFiles";
		private RecentFilesClient m_client;
		private MenuItem m_mnuRecentFiles;
		private RegistryKey m_regKey;
		private ArrayList m_alFiles = new ArrayList();

		public void Initialize(RecentFilesClient client, MenuItem recentFilesMenu, string keyPath)
		{
			m_client = client;
			m_mnuRecentFiles = recentFilesMenu;
			m_regKey = Registry.LocalMachine.CreateSubKey(keyPath);
			m_alFiles.AddRange((string[]) m_regKey.GetValue(ValueName, new string[0]));
			FillMenu();
		}

		/// <summary>
		/// Puts the file first, drops its older entry and any past the limit, then stores the
		/// list and refreshes the menu.
		/// </summary>
		public void AddRecentFile(string fileName)
		{
			m_alFiles.Remove(fileName);
			m_alFiles.Insert(0, fileName);
			if (m_alFiles.Count > MaxFiles)
				m_alFiles.RemoveRange(MaxFiles, m_alFiles.Count - MaxFiles);
			m_regKey.SetValue(ValueName, (string[]) m_alFiles.ToArray(typeof(string)));
			FillMenu();
		}

		private void FillMenu()
		{
			m_mnuRecentFiles.MenuItems.Clear();
			foreach (string sFile in m_alFiles)
			{
				m_mnuRecentFiles.MenuItems.Add(sFile, new EventHandler(mnuRecentFile_Click));
			}
			m_mnuRecentFiles.Enabled = m_alFiles.Count > 0;
		}

		private void mnuRecentFile_Click(object sender, EventArgs e)
		{
			m_client.OpenRecentFile((string) m_alFiles[((MenuItem) sender).Index]);
		}
	}
}
