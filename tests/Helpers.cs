using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>
	/// Runs the programs' forms in this process with a registry of their own, and reaches their
	/// private members the way the designer wires them.
	/// </summary>
	public static class Ui
	{
		public static readonly string Temp = Path.Combine(Path.GetTempPath(), "programs-tests-" + Guid.NewGuid().ToString("N"));

		static Ui()
		{
			Directory.CreateDirectory(Temp);
			// Mono keeps the local machine registry in this folder, read at its first use.
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Temp, "registry"));
			// An exception in a handler fails the test instead of waiting in Mono's error dialog.
			Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
		}

		/// <summary>
		/// vstest runs net48 tests under Mono from the SDK's test host folder, which is then the
		/// programs' Application.StartupPath; the dictionaries the program ships go there for the
		/// test. Returns whether their folder had to be made.
		/// </summary>
		public static bool CopyDictionaries()
		{
			string target = Path.Combine(Application.StartupPath, "dic");
			bool made = !Directory.Exists(target);
			Directory.CreateDirectory(target);
			foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dic")))
				File.Copy(file, Path.Combine(target, Path.GetFileName(file)), true);
			return made;
		}

		/// <summary>
		/// Clears the program's settings, then opens its key for the test to set values.
		/// </summary>
		public static RegistryKey Settings(string program)
		{
			Registry.LocalMachine.DeleteSubKeyTree("Software\\" + program, false);
			return Registry.LocalMachine.CreateSubKey("Software\\" + program);
		}

		/// <summary>
		/// Lets the X server's answers, such as a window's move, come back and be handled.
		/// </summary>
		public static void Settle()
		{
			for (int i = 0; i < 10; i++)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(20);
			}
		}

		public static T Show<T>(T form) where T : Form
		{
			form.Show();
			Application.DoEvents();
			return form;
		}

		public static object Get(object target, string name)
		{
			for (Type type = target.GetType(); type != null; type = type.BaseType)
			{
				FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
				if (field != null)
					return field.GetValue(target);
			}
			throw new MissingFieldException(target.GetType().Name, name);
		}

		public static object Call(object target, string name, params object[] args)
		{
			MethodInfo method = target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Static);
			try
			{
				return method.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}

		/// <summary>
		/// Calls an event handler as its control would.
		/// </summary>
		public static void Raise(object target, string handler)
		{
			Call(target, handler, target, EventArgs.Empty);
			Application.DoEvents();
		}

		/// <summary>
		/// Answers the next modal dialog whose form class is named formType (Mono's MessageBox
		/// and common dialogs are MessageBoxForm and DialogForm), shown on this thread, while the
		/// code under test waits in ShowDialog.
		/// </summary>
		public static Timer Answer(string formType, Action<Form> action)
		{
			Timer timer = new Timer();
			timer.Interval = 50;
			timer.Tick += delegate
			{
				foreach (Form form in Application.OpenForms)
				{
					if (form.GetType().Name == formType && form.Modal && form.Visible)
					{
						timer.Dispose();
						action(form);
						return;
					}
				}
			};
			timer.Start();
			return timer;
		}

		/// <summary>
		/// Answers the next file dialog with the path, as if typed and confirmed, choosing the
		/// file type first when a filter index (from 1) is given.
		/// </summary>
		public static void AnswerFile(string path, int filterIndex = 0)
		{
			Answer("DialogForm", delegate(Form form)
			{
				object dialog = Get(form, "owner");
				if (filterIndex > 0)
					((ComboBox) Get(dialog, "fileTypeComboBox")).SelectedIndex = filterIndex - 1;
				((ComboBox) Get(dialog, "fileNameComboBox")).Text = path;
				((Button) Get(dialog, "openSaveButton")).PerformClick();
			});
		}
	}
}
