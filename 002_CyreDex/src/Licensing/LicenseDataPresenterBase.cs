/*
 * Drives a license panel: it turns the current license status into the text and colours a form
 * shows, and it carries out release, refresh, import and transfer of the license file. A subclass
 * supplies code registration and a release callback. The presenter replaces its license data with
 * whatever RegisterCode returns and reaches the file through a LicenseFile built from the data's
 * install directory. A static flag remembers a release for the rest of the process, so import and
 * transfer are refused until restart.
 */
using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;

namespace CyreDex.Licensing
{
	public abstract class LicenseDataPresenterBase
	{
		LicenseData d;
		LicenseFile file;
		/// <summary>
		/// This flag is static, so every presenter instance shares it. It is set by any release and
		/// never cleared here.
		/// </summary>
		static bool releasedLicense = false;

		const string ipServer1 = "license1.intelliprotector.com";
		const string ipServer2 = "license2.intelliprotector.com";
		const string ipUninstFile = "IPClient_uninstall.exe";

		public abstract LicenseData RegisterCode(string licenseCode);
		public abstract int LicenseReleased();

		public LicenseDataPresenterBase(LicenseData d)
		{
			this.d = d;
			file = new LicenseFile(d.xmdDir);
		}

		/// <summary>
		/// Releases the presenter's hold on the license file. Call it when the owning form closes.
		/// </summary>
		public void OnClose()
		{
			file.ReleaseFile();	
		}

		bool ConfirmDeactivation(Form owner)
		{
			// Only Yes confirms; No, Cancel or closing the box declines. The default button is No.
			return MessageBox.Show( owner,
				                    "This will deactivate XMD on this computer.  Are you sure?",
				                    "Confirm Deactivation",
				                    MessageBoxButtons.YesNoCancel,
				                    MessageBoxIcon.Warning,
				                    MessageBoxDefaultButton.Button2) == DialogResult.Yes;	
		}

		public void OnReleaseRefreshButtonClicked(Form owner)
		{
			// When licensed, this button deactivates after confirmation. Otherwise it re-reads the
			// license file and registers its code again, and does nothing when no file exists.
			if (d.licensed)
			{
				if (!ConfirmDeactivation(owner)) return;		
				ReleaseLicense();
			}
			else
			{
				if (file.LicenseFileExists())
				{
					file.RefreshFileStatus();
					d = RegisterCode(file.GetLicenseCode());
				}
			}
		}

		/// <summary>
		/// Resolves the host, opens a TCP connection to its first address on port 21, then
		/// disconnects. Any exception, such as a lookup failure, an empty address list or a refused
		/// connection, yields false.
		/// </summary>
		bool TestConnection(string host)
		{
			try
			{
				IPAddress[] ips = Dns.GetHostAddresses(host);
				Socket  s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
				s.Connect(ips[0],21); // ftp connect
				s.Disconnect(false);
			}
			catch(Exception)
			{
				return false;
			}
			return true;
		}

		bool CanConnectToLicenseServer()
		{
			// The second server is tried only when the first one cannot be reached.
			return TestConnection(ipServer1) || TestConnection(ipServer2);
		}

		public void ReleaseLicense()
		{
			// Both checks run before anything changes, and either failure only shows a message.
			// Once both pass, the uninstaller is started without waiting for it. Then the flag is
			// set, the file is deactivated, the data is marked unlicensed and the subclass is
			// notified.
			if (!File.Exists(GetUninstPath()))
			{
				MessageBox.Show("Your computer is missing files required for deactivating the license.  "
				                +"Please run the XMD installer and select 'repair' to fix the problem.",
				                "Error",
				                MessageBoxButtons.OK,
				                MessageBoxIcon.Error);
				return;
			}
			if (!CanConnectToLicenseServer())
			{
				MessageBox.Show("Unable to connect to license server in order to release the license.  "
				                +"Please check your internet connection and try again",
				                "Internet Connection Error",
				                MessageBoxButtons.OK,
				                MessageBoxIcon.Error);
				return;
			}
			System.Diagnostics.Process.Start(GetUninstPath());
			releasedLicense = true;
			file.DeactivateLicense();
			d.SetToUnlicensed();
			LicenseReleased();
		}


		public void ImpExpButtonClicked(Form owner)
		{
			if (releasedLicense)
			{
				MessageBox.Show("XMD must be restarted before performing this action.");
				return;
			}
			FileDialog fd;
			// A licensed user gets a Save dialog for transfer, confirmed first because transfer
			// releases the license. An unlicensed user gets an Open dialog for import.
			if (Licensed())
			{
				if (!ConfirmDeactivation(owner)) return;
				fd = new SaveFileDialog();
			}
			else
				fd = new OpenFileDialog();

			fd.InitialDirectory = Path.GetDirectoryName(file.GetLicensePath());
			fd.Filter = "License files (*.licx)|*.licx|All files (*.*)|*.*";
			fd.FilterIndex = 1;
			fd.RestoreDirectory = true;
			// The dialog reopens while the chosen path is the active license file. Paths are
			// compared in full form, case-insensitively, with trailing backslashes trimmed. Cancel
			// ends the loop.
			while(fd.ShowDialog() == DialogResult.OK)
			{
				string fullPath = Path.GetFullPath(fd.FileName);
				string msg;
				if (string.Compare(
				            fullPath.TrimEnd('\\'),
				            Path.GetFullPath(file.GetLicensePath()).TrimEnd('\\'),
				            StringComparison.InvariantCultureIgnoreCase)==0)
				{
					msg = file.GetLicenseFileName()+" is the active license file.  Please choose another path.";
					MessageBox.Show(msg);
					continue;
				}
				else if (Licensed() && File.Exists(file.GetLicensePath()))
					TransferLicense(fd.FileName);
				else
					ImportLicense(fd.FileName);
				break;					
			}
		}
		void TransferLicense(string path)
		{
			// The target is overwritten. If ReleaseLicense then stops at one of its checks, the
			// copy remains and the license stays active.
			File.Copy(file.GetLicensePath(),path,true);
			ReleaseLicense();
		}
		void ImportLicense(string newLicPath)
		{
			// A path that no longer exists is ignored without a message.
			if (!File.Exists(newLicPath)) return;
			string code = file.GetLicenseCodeFromLicenseFile(newLicPath);
			string oldCode = d.code;
			d = RegisterCode(code);
			// The active file is switched only when registration produced a non-empty code that
			// differs from the previous one.
			if (!string.IsNullOrEmpty(d.code) && d.code != oldCode)
				file.SwitchTo(newLicPath);
		}

		public string GetUninstPath()
		{
			return Path.Combine(d.xmdDir,ipUninstFile);
		}

		public bool Licensed()
		{
			LicenseStatus status = d.GetLicenseStatus();
			// A temporary license counts as licensed for every button and label.
			return status == LicenseStatus.LICENSED || status == LicenseStatus.TEMP_LICENSE;
		}

		public string GetLicenseStatusString()
		{
			switch (d.GetLicenseStatus())
			{
				case LicenseStatus.LICENSED:
					return "LICENSED";
				case LicenseStatus.TEMP_LICENSE:
					return "TEMPORARY LICENSE";
				case LicenseStatus.TRIAL_PERIOD:
					return "TRIAL PERIOD";
				case LicenseStatus.UNLICENSED:
					return "UNLICENSED";
				case LicenseStatus.EXPIRED:
					return "EXPIRED";
				default:
					return "";
			}
		}
		public Color GetLicenseStatusStringColor()
		{
			LicenseStatus status = d.GetLicenseStatus();
			switch (status)
			{
				case LicenseStatus.LICENSED:
					return Color.ForestGreen;
				case LicenseStatus.TRIAL_PERIOD:
				case LicenseStatus.TEMP_LICENSE:
					return Color.DarkOrange;
				default:
					return Color.Red;
			}
		}
		public string GetLicenseExpiryString()
		{
			LicenseStatus status = d.GetLicenseStatus();
			if (status == LicenseStatus.TEMP_LICENSE || status == LicenseStatus.TRIAL_PERIOD) {
				// The date is today plus the days left. For example, 5 days left gives the date
				// five days from now, followed by "(5 days left)".
				DateTime expDate = DateTime.Now.AddDays(d.GetDaysLeft());
				return expDate.ToShortDateString() + " (" + d.GetDaysLeft() + " days left)";
			}
			else if (Licensed())
				return "PERMANENT";
			else if (status == LicenseStatus.EXPIRED)
				return "";
			else
				return "N/A";
		}
		public Color GetLicenseExpiryColor()
		{
			// Red marks 0 to 3 days left; any other value, including negative, stays black.
			if (d.GetDaysLeft() >= 0 && d.GetDaysLeft()<=3)
				return Color.Red;
			return Color.Black;
		}
		public bool CanImpExp()
		{
			// Unlicensed users can always import. A licensed user can transfer only when a file
			// object exists.
			if (!Licensed()) return true;
			if (file == null) return false;
			else return true;
		}
		public string GetImpExpButtonText()
		{
			if (Licensed())
				return "&Transfer...";
			else
				return "&Import...";
		}
		public string GetRegButtonText()
		{
			if (Licensed())
				return "&Release";
			else
				return "&Refresh";
		}
		public Color GetButtonColor()
		{
			if (Licensed())
				return Color.Red;
			else
				return SystemColors.Control;
		}
		public Color GetButtonTextColor()
		{
			if (Licensed())
				return Color.White;
			else
				return Color.Black;
		}
		public string GetLicenseFileText()
		{
			if (File.Exists(file.GetLicensePath()))
				return "License File: " + file.GetLicensePath();
			else
				return "License.licx not found in "+d.xmdDir;
		}
		public string GetLicenseTextBoxText()
		{
			return file.GetLicenseText();
		}
	}
}
