/*
 * Starts a hidden explorer.exe process, with the system directory in its arguments, only when no
 * process named "explorer" is running, and keeps the Process object so it can be closed later.
 */
using System;
using System.Diagnostics;

namespace MeldeVel.UI.Comum
{
	public class AjudaExplorerWindwos
	{
		private Process Process { get; set; }

		public AjudaExplorerWindwos()
		{
			Process = new Process();
		}

		public void IniciarExplorerSeNecessario()
		{
			var processos = Process.GetProcessesByName("explorer");
			// Any running explorer instance means nothing is started.
			if (processos.Length > 0) return;

			var star = new ProcessStartInfo
			{
				WindowStyle = ProcessWindowStyle.Hidden, FileName = "explorer.exe"
			};
			var directory = Environment.SystemDirectory;
			star.Arguments = "/C start " + directory;
			Process.StartInfo = star;
			Process.Start();
		}

		/// <summary>
		/// Close releases the Process object's resources without ending the process.
		/// </summary>
		public void FecharProcesso()
		{
			Process.Close();
		}
	}
}
