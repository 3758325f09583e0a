/*
 * Manages the license file in one directory and keeps a StreamReader open on it between calls.
 * Because that reader shares the file for reading only, other writers are blocked while it is
 * held. The constructor opens the reader if the file exists, ReleaseFile closes it, and
 * RefreshFileStatus reopens it once the file appears. GetLicenseText reads through the held
 * reader, while key lookups open the file afresh. SwitchTo and DeactivateLicense close the reader
 * and save a hidden backup before they overwrite or delete the file.
 */
using System;
using System.IO;

namespace CyreDex.Licensing
{
    public class LicenseFile
    {
        private const string licenseFile = "license.licx";
        private const string licenseBackupFile = "license.bkup";
        private const string CODE_KEY = "Code: ";
        private const string ID_KEY = "ID: ";

        StreamReader streamReader = null;

        string xmdDir;

        public LicenseFile(string xmdDir)
        {
            this.xmdDir = xmdDir;
            LockLicenseFile();
        }

        public void ReleaseFile()
        {
            CloseStreamReader();
        }

        public string GetLicenseFileName()
        {
            return licenseFile;
        }

        public string GetLicensePath()
        {
            return Path.Combine(xmdDir, licenseFile);
        }

        /// <summary>
        /// Reads from the held reader's current position and appends CRLF after each line; the
        /// reader is not rewound. Because the do loop always runs once, an empty file gives a
        /// single CRLF, and so does a second call.
        /// </summary>
        public string GetLicenseText()
        {
            if (streamReader == null)
                return "";

            string text = "";

            do
            {
                text = text + streamReader.ReadLine() + "\r\n";
            } while (streamReader.Peek() != -1);

            return text;
        }

        /// <summary>
        /// Returns the rest of the first line that starts with key, trimmed; for example "Code:
        /// AB12 " with key "Code: " gives "AB12". Scanning stops with null at the first empty line,
        /// and any read error also gives null.
        /// </summary>
        public string GetLicenseValue(string path, string key)
        {
            try
            {
                using (StreamReader license = new StreamReader(path))
                {
                    string licText;

                    do
                    {
                        licText = license.ReadLine();

                        if (String.IsNullOrEmpty(licText))
                            return null;

                        if (licText.StartsWith(key))
                        {
                            return licText.Substring(key.Length).Trim();
                        }
                    } while (license.Peek() != -1);
                } 
            }
            catch (Exception) { }
 
            return null;
        }

        public string GetLicenseCodeFromLicenseFile(string path)
        {
            return GetLicenseValue(path, CODE_KEY);
        }

        public string GetLicenseIdFromLicenseFile(string path)
        {
            return GetLicenseValue(path, ID_KEY);
        }

        public string GetLicenseCode()
        {
            return GetLicenseCodeFromLicenseFile(GetLicensePath());
        }

        /// <summary>
        /// Does nothing when the file is missing; if opening fails, the error is swallowed and
        /// streamReader stays null, so RefreshFileStatus can try again.
        /// </summary>
        private void LockLicenseFile()
        {
            if (!File.Exists(GetLicensePath()))
                return;

            try
            {
                streamReader = new StreamReader(GetLicensePath());
            }
            catch (Exception)
            { }
        }

        private void CloseStreamReader()
        {
            if (streamReader != null)
            {
                streamReader.Close();
                streamReader.Dispose();
                streamReader = null;
            } 
        }

        public void RefreshFileStatus()
        {
            if (LicenseFileExists() && streamReader == null)
                LockLicenseFile();
        }

        public bool LicenseFileExists()
        {
            return File.Exists(GetLicensePath());
        }

        /// <summary>
        /// Overwrites any earlier backup and marks it hidden; failures are ignored so the caller
        /// carries on.
        /// </summary>
        private void CreateCopyOfCurrentLicense()
        {
            if (!LicenseFileExists())
                return;

            string backupPath = Path.Combine(xmdDir, licenseBackupFile);

            try
            {
                File.Copy(GetLicensePath(), backupPath, true);
                File.SetAttributes(backupPath, FileAttributes.Hidden);

            }
            catch (Exception) 
            {           
            }
        }

        /// <summary>
        /// The held reader has to be closed first, because its read-only sharing would stop
        /// File.Copy from overwriting the file; the new copy is then opened and held.
        /// </summary>
        public void SwitchTo(String newLicPath)
        {
            if (LicenseFileExists())
            {
                CloseStreamReader();
                CreateCopyOfCurrentLicense();
            }
            File.Copy(newLicPath, GetLicensePath(), true);
            LockLicenseFile();
        }

        public void DeactivateLicense()
        {
            CloseStreamReader();
            CreateCopyOfCurrentLicense();
            File.Delete(GetLicensePath());
            CloseStreamReader();
        }
    }
}
