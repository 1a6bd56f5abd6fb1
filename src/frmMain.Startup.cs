/*
 * Runs one-time startup work the first time the main form is activated. It updates lines in a
 * settings file found beside the executable, then checks that required files exist in the program
 * folder and in a per-user application-data folder. It loads an XML document to read an e-mail and
 * a key and set Registered, prepares a random working folder under the system temp path, locates
 * helper executables, and shows the scan button when a scanner source is found. The stages run in
 * order, and most failures end the handler early with a message. Results are kept in form fields
 * such as sAppDataFolder, sLicenseFile, settingsXml, sTempPath and workFolder for other code to
 * read.
 */
using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

namespace JPG_to_Word_Converter
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Activated fires each time the form gains focus, so the body is guarded to run only on
        /// the first activation.
        /// </summary>
        private void frmMain_Activated(object sender, EventArgs e)
        {
            // The outer try sends any exception not handled by an inner block to the catch at the
            // end, which calls CleanUp and disables the image and page controls.
            try
            {
                // The frmActivated flag is set before any work is done. Later activations return
                // at once, including the one raised by Activate() at the end. A startup that
                // returned early is therefore never retried in this form instance.
                if (!frmActivated)
                    frmActivated = true;
                else
                    return;

                // Вимикаємо логи
                try { SetLogging(false); } catch (System.Exception Err) { }

                // Any failure to set the protocols is ignored so that startup continues.
                try
                {
                    // The protocol set is assigned process-wide through ServicePointManager, so it
                    // affects later connections made through that class, such as any made by the
                    // WebService thread started further down.
                    SecurityProtocolType protocols = SecurityProtocolType.Ssl3 | SecurityProtocolType.Tls |
                        SecurityProtocolType.Tls11 | SecurityProtocolType.Tls12;
                    ServicePointManager.SecurityProtocol = protocols;
                }
                catch (System.Exception Err) { }

                // Записуємо дату запуску у файл конфігу
                try
                {
                    // The file is looked for beside the executing assembly first, then in the
                    // parent folder of Application.StartupPath. If neither exists, sConfigFile
                    // stays empty and the whole block is skipped.
                    String sConfigFile = String.Empty;

                    if (File.Exists(Path.Combine(Directory.GetParent(Assembly.GetExecutingAssembly().Location).FullName, GetString(5828))))
                        sConfigFile = Path.Combine(Directory.GetParent(Assembly.GetExecutingAssembly().Location).FullName, GetString(5828));
                    else if (File.Exists(Path.Combine(Directory.GetParent(Application.StartupPath).FullName, GetString(5828))))
                        sConfigFile = Path.Combine(Directory.GetParent(Application.StartupPath).FullName, GetString(5828));

                    if (!String.IsNullOrEmpty(sConfigFile))
                    {
                        // The whole file is read into memory, so a changed line can be written
                        // back together with every other line in its original order.
                        String[] sLines = File.ReadAllLines(sConfigFile);

                        // An empty file only shows a message here, and startup continues. The
                        // second pass below treats the same case as fatal and returns.
                        if (sLines.Length == 0)
                            MessageBox.Show(GetString(5890));
                        else
                        {
                            for (int i = 0; i < sLines.Length; i++)
                            {
                                // The Length > 15 test keeps Substring(0, 10) from throwing on
                                // short lines. Lines whose first ten characters equal
                                // GetString(5962) are skipped, and so are lines without the
                                // GetString(5970) marker.
                                if (sLines[i].Length > 15 &&
                                    sLines[i].Substring(0, 10) != GetString(5962) &&
                                    sLines[i].Contains(GetString(5970)))
                                {
                                    // The line is built from the current year, month and day
                                    // joined by GetString(3574), without zero padding, so month 3
                                    // contributes "3" and not "03".
                                    String sDateLine = String.Concat(new String[] { GetString(6036),
                                        DateTime.Now.Year.ToString(), GetString(3574),
                                        DateTime.Now.Month.ToString(), GetString(3574),
                                        DateTime.Now.Day.ToString(), GetString(6104) });

                                    // The file is written only when the stored line differs, so
                                    // repeated launches with an unchanged line leave the file
                                    // untouched.
                                    if (sLines[i] != sDateLine)
                                    {
                                        sLines[i] = sDateLine;
                                        File.WriteAllLines(sConfigFile, sLines);
                                    }
                                    // Only the first matching line is updated, because the loop
                                    // stops here.
                                    break;
                                }
                            }
                        }
                    }
                }
                catch (System.Exception Err) { }

                // Записуємо налаштування у файл конфігу
                try
                {
                    // The file is located again with the same two-step lookup as the block above.
                    String sConfigFile = String.Empty;

                    if (File.Exists(Path.Combine(Directory.GetParent(Assembly.GetExecutingAssembly().Location).FullName, GetString(5828))))
                        sConfigFile = Path.Combine(Directory.GetParent(Assembly.GetExecutingAssembly().Location).FullName, GetString(5828));
                    else if (File.Exists(Path.Combine(Directory.GetParent(Application.StartupPath).FullName, GetString(5828))))
                        sConfigFile = Path.Combine(Directory.GetParent(Application.StartupPath).FullName, GetString(5828));

                    if (!String.IsNullOrEmpty(sConfigFile))
                    {
                        String[] sLines = File.ReadAllLines(sConfigFile);

                        // An empty file here returns from the whole handler. The file checks, the
                        // XML load and the temp-folder setup below are skipped, and because
                        // frmActivated is already true they do not run on a later activation.
                        if (sLines.Length == 0)
                        {
                            MessageBox.Show(GetString(6476));
                            return;
                        }

                        // Unlike the first pass, this loop does not stop at a match. Every line
                        // containing any of the three markers is rewritten, and the file is
                        // written again after each change.
                        for (int i = 0; i < sLines.Length; i++)
                        {
                            // Lines of 15 characters or fewer are skipped so that the Substring(0,
                            // 10) calls below cannot throw.
                            if (sLines[i].Length <= 15)
                                continue;

                            if (sLines[i].Substring(0, 10) != GetString(5962) &&
                                sLines[i].Contains(GetString(6114)))
                            {
                                // Each of the three markers gets the same valueName, placed
                                // between its own prefix and the shared GetString(6104) suffix.
                                if (sLines[i] != String.Concat(GetString(6168), valueName, GetString(6104)))
                                {
                                    sLines[i] = String.Concat(GetString(6168), valueName, GetString(6104));
                                    File.WriteAllLines(sConfigFile, sLines);
                                }
                            }

                            if (sLines[i].Substring(0, 10) != GetString(5962) &&
                                sLines[i].Contains(GetString(6224)))
                            {
                                if (sLines[i] != String.Concat(GetString(6290), valueName, GetString(6104)))
                                {
                                    sLines[i] = String.Concat(GetString(6290), valueName, GetString(6104));
                                    File.WriteAllLines(sConfigFile, sLines);
                                }
                            }

                            if (sLines[i].Substring(0, 10) != GetString(5962) &&
                                sLines[i].Contains(GetString(6358)))
                            {
                                if (sLines[i] != String.Concat(GetString(6416), valueName, GetString(6104)))
                                {
                                    sLines[i] = String.Concat(GetString(6416), valueName, GetString(6104));
                                    File.WriteAllLines(sConfigFile, sLines);
                                }
                            }
                        }
                    }
                }
                catch (System.Exception Err) { }

                #region Register_Check
                try
                {
                    // The open button starts at 77. The scanner detection further down moves it to
                    // 46 when the scan button is shown.
                    btnImageOpen.Left = 77;
                    cmbListSelect.SelectedIndex = 0;

                    // bActivatedBuild forces Registered before the XML data is read.
                    if (bActivatedBuild)
                        Registered = true;

                    // For a registered state, both menu items are disabled and hidden. The same
                    // four lines appear again after the XML check.
                    if (Registered)
                    {
                        tsmiMenu2_1.Enabled = false;
                        tsmiMenu2_1.Visible = false;
                        tsmiMenu2_2.Enabled = false;
                        tsmiMenu2_2.Visible = false;
                    }
                }
                catch (System.Exception Err) { }
                #endregion Register_Check

                // Перевіряємо наявність конфігураційної папки
                try
                {
                    // The folder path is ApplicationData, then Application.ProductName, then
                    // GetString(6540). sAppDataFolder is assigned only after that folder is
                    // confirmed to exist.
                    if (!Directory.Exists(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                        Application.ProductName), GetString(6540))))
                    {
                        MessageBox.Show(clsMessages.sFilesMissing, String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                    sAppDataFolder = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                        Application.ProductName), GetString(6540));
                }
                catch (System.Exception Err)
                {
                    // An exception while the path is built or checked is reported with the same
                    // missing-files message and ends startup.
                    MessageBox.Show(clsMessages.sFilesMissing, String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                #region Check_Files_Presence
                // This and the checks that follow sit outside any inner try, so an exception here
                // is handled by the outer catch.
                String sProgramFolder = Directory.GetParent(Assembly.GetExecutingAssembly().Location).FullName;

                // All six files must exist, and so must GetString(6766). If any one is missing,
                // startup stops.
                if (!(File.Exists(Path.Combine(sProgramFolder, GetString(6586))) &&
                    File.Exists(Path.Combine(sProgramFolder, GetString(6616))) &&
                    File.Exists(Path.Combine(sProgramFolder, GetString(6652))) &&
                    File.Exists(Path.Combine(sProgramFolder, GetString(6686))) &&
                    File.Exists(Path.Combine(sProgramFolder, GetString(6718))) &&
                    File.Exists(Path.Combine(sProgramFolder, GetString(6742)))) ||
                    !File.Exists(Path.Combine(sProgramFolder, GetString(6766))))
                {
                    MessageBox.Show(clsMessages.sFilesMissing, String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // In the per-user folder, either GetString(6794) or GetString(6824) is accepted.
                // Every other listed file, plus GetString(7216), is required.
                if (!((File.Exists(Path.Combine(sAppDataFolder, GetString(6794))) ||
                    File.Exists(Path.Combine(sAppDataFolder, GetString(6824)))) &&
                    File.Exists(Path.Combine(sAppDataFolder, GetString(6854))) &&
                    File.Exists(Path.Combine(sAppDataFolder, GetString(6880))) &&
                    File.Exists(Path.Combine(sAppDataFolder, GetString(6908))) &&
                    File.Exists(Path.Combine(sAppDataFolder, GetString(6932))) &&
                    File.Exists(Path.Combine(sAppDataFolder, GetString(6958))) &&
                    File.Exists(Path.Combine(sAppDataFolder, GetString(6982))) &&
                    File.Exists(Path.Combine(sAppDataFolder, GetString(7004))) &&
                    File.Exists(Path.Combine(sAppDataFolder, GetString(7028))) &&
                    File.Exists(Path.Combine(sAppDataFolder, GetString(7052))) &&
                    File.Exists(Path.Combine(sAppDataFolder, GetString(7078))) &&
                    File.Exists(Path.Combine(sAppDataFolder, GetString(7106))) &&
                    File.Exists(Path.Combine(sAppDataFolder, GetString(7134))) &&
                    File.Exists(Path.Combine(sAppDataFolder, GetString(7160))) &&
                    File.Exists(Path.Combine(sAppDataFolder, GetString(7188)))) ||
                    !File.Exists(Path.Combine(sAppDataFolder, GetString(7216))))
                {
                    MessageBox.Show(clsMessages.sFilesMissing, String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                if (!File.Exists(Path.Combine(sAppDataFolder, GetString(7242))))
                {
                    MessageBox.Show(clsMessages.sFilesMissing, String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                #endregion Check_Files_Presence

                #region License_XML_File_Load_Actions
                // A fresh XmlDocument is created on each run and later code reads it through
                // settingsXml.
                sLicenseFile = Path.Combine(sAppDataFolder, GetString(7270));
                settingsXml = new XmlDocument();

                if (!File.Exists(sLicenseFile))
                {
                    MessageBox.Show(clsMessages.sFilesMissing, String.Empty, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                try
                {
                    // Saving right after loading writes the document back. This fails with
                    // UnauthorizedAccessException when the file cannot be written, and that case
                    // gets the permission message. Other errors, such as malformed XML, are not
                    // caught here and go to the outer catch.
                    settingsXml.Load(sLicenseFile);
                    settingsXml.Save(sLicenseFile);
                }
                catch (UnauthorizedAccessException)
                {
                    MessageBox.Show(clsMessages.sPermissionDenied);
                    return;
                }

                // Зчитуємо дані з файлу ліцензії: електронна пошта та ключ
                sEMail = settingsXml.DocumentElement.SelectSingleNode(GetString(7296)).InnerText;
                // SelectSingleNode returns null when a node is missing. Reading InnerText then
                // throws, and the outer catch ends startup. The same applies to the e-mail read
                // just above.
                sKey = settingsXml.DocumentElement.SelectSingleNode(GetString(7312)).InnerText;

                // Both values are trimmed only when non-empty, so a null value stays null for the
                // checks below.
                if (!String.IsNullOrEmpty(sEMail))
                    sEMail = sEMail.Trim();

                if (!String.IsNullOrEmpty(sKey))
                    sKey = sKey.Trim();

                // Перевіряємо дані по ліцензії
                try
                {
                    // Registered is set when the e-mail and key are both non-empty, the form is
                    // not already registered, and bCheckOnline and bOfflineMode are not both true.
                    // For example, bCheckOnline true with bOfflineMode false passes the first
                    // clause, while both true does not. Only the presence of the values is tested
                    // here, not their content.
                    if ((!bCheckOnline || !bOfflineMode) &&
                        !String.IsNullOrEmpty(sEMail) &&
                        !String.IsNullOrEmpty(sKey) &&
                        !Registered)
                    {
                        Registered = true;
                        tsmiMenu2_1.Enabled = false;
                        tsmiMenu2_1.Visible = false;
                        tsmiMenu2_2.Enabled = false;
                        tsmiMenu2_2.Visible = false;
                    }
                }
                catch (System.Exception Err) { }

                try
                {
                    // WebService runs on a new thread only when online checking is on and offline
                    // mode is off. The frmActivated guard means this start happens once per form
                    // instance.
                    if (bCheckOnline && !bOfflineMode)
                        new Thread(new ThreadStart(WebService)).Start();
                }
                catch (System.Exception Err) { }
                #endregion License_XML_File_Load_Actions

                // The timer is started only after the file and license stages succeed. If startup
                // fails after this point, the outer catch starts it again.
                WorkTimer.Start();

                // Create TempPath Folder
                try
                {
                    // The shared folder under the temp path is created if it is missing. The
                    // folder is then checked again, because creation can fail without an exception
                    // reaching this code.
                    if (!Directory.Exists(Path.Combine(Path.GetTempPath(), GetString(7322))))
                        Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), GetString(7322)));

                    if (!Directory.Exists(Path.Combine(Path.GetTempPath(), GetString(7322))))
                    {
                        MessageBox.Show(String.Concat(new String[] { clsMessages.sFolderCreateFail,
                            Path.GetTempPath(),
                            GetString(3574),
                            Environment.NewLine,
                            Environment.NewLine,
                            GetString(3580)
                        }));
                        return;
                    }

                    String sWrkgID;

                    // Remove old working folders
                    try
                    {
                        // When the shared folder holds more than 10 subfolders (11 or more), it is
                        // deleted entirely together with all earlier working folders. Failures,
                        // such as a folder that is in use, are ignored. The CreateDirectory call
                        // below rebuilds the missing parent folder.
                        if (Directory.GetDirectories(Path.Combine(Path.GetTempPath(), GetString(7322))).Length > 10)
                            Directory.Delete(Path.Combine(Path.GetTempPath(), GetString(7322)), true);
                    }
                    catch (System.Exception Err) { }

                    sWrkgID = String.Empty;

                    // 10 attempts
                    for (int i = 0; i < 10; i++)
                    {
                        // Path.GetRandomFileName supplies a random name. Up to 10 names are tried
                        // until one is unused and can be created.
                        sWrkgID = Path.GetRandomFileName();

                        if (!Directory.Exists(Path.Combine(Path.Combine(Path.GetTempPath(), GetString(7322)), sWrkgID)))
                        {
                            Directory.CreateDirectory(Path.Combine(Path.Combine(Path.GetTempPath(), GetString(7322)), sWrkgID));

                            if (Directory.Exists(Path.Combine(Path.Combine(Path.GetTempPath(), GetString(7322)), sWrkgID)))
                                break;
                        }
                    }

                    // After the loop, sWrkgID holds the last name tried. If that folder does not
                    // exist, the working folder is treated as not created.
                    if (!Directory.Exists(Path.Combine(Path.Combine(Path.GetTempPath(), GetString(7322)), sWrkgID)))
                    {
                        MessageBox.Show(String.Concat(new String[] { clsMessages.sFolderCreateFail,
                            Path.GetTempPath(),
                            GetString(3574),
                            Environment.NewLine,
                            GetString(3580)
                        }));
                        return;
                    }

                    // sTempPath is the per-run working folder used by the file paths below.
                    // workFolder is only computed here, not created.
                    sTempPath = Path.Combine(Path.Combine(Path.GetTempPath(), GetString(7322)), sWrkgID);

                    // Use workFolder to store JPegs
                    workFolder = Path.Combine(sTempPath, GetString(7334));
                }
                catch (System.Exception Err)
                {
                    MessageBox.Show(String.Concat(new String[] { clsMessages.sFolderCreateFail,
                        Path.GetTempPath(),
                        GetString(3574),
                        Environment.NewLine,
                        GetString(3580)
                    }));
                    return;
                }

                // An existing file at this path is deleted. If it still exists after the attempt,
                // startup stops with the folder message rather than reusing the file.
                sTempTiff = Path.Combine(sTempPath, GetString(7340));

                if (File.Exists(sTempTiff))
                {
                    try
                    {
                        File.Delete(sTempTiff);
                    }
                    catch (System.Exception Err) { }

                    if (File.Exists(sTempTiff))
                    {
                        MessageBox.Show(String.Concat(new String[] { clsMessages.sFolderCreateFail,
                            sTempPath,
                            GetString(3574),
                            Environment.NewLine,
                            Environment.NewLine,
                            GetString(3580)
                        }));
                        return;
                    }
                }

                // The same delete-then-verify step is applied to the second temporary file.
                sTempPng = Path.Combine(sTempPath, GetString(7360));

                if (File.Exists(sTempPng))
                {
                    try
                    {
                        File.Delete(sTempPng);
                    }
                    catch (System.Exception Err) { }

                    if (File.Exists(sTempPng))
                    {
                        MessageBox.Show(String.Concat(new String[] { clsMessages.sFolderCreateFail,
                            sTempPath,
                            GetString(3574),
                            Environment.NewLine,
                            Environment.NewLine,
                            GetString(3580)
                        }));
                        return;
                    }
                }

                // groupFile is only assigned a path. Unlike its neighbours, it is not checked or
                // deleted here.
                groupFile = Path.Combine(sTempPath, "Group.tif");
                // The same delete-then-verify step is applied to the third temporary file.
                sTempPdf = Path.Combine(sTempPath, GetString(7382));

                if (File.Exists(sTempPdf))
                {
                    try
                    {
                        File.Delete(sTempPdf);
                    }
                    catch (System.Exception Err) { }

                    if (File.Exists(sTempPdf))
                    {
                        MessageBox.Show(String.Concat(new String[] { clsMessages.sFolderCreateFail,
                            sTempPath,
                            GetString(3574),
                            Environment.NewLine,
                            Environment.NewLine,
                            GetString(3580)
                        }));
                        return;
                    }
                }

                // Printer executable
                if (Directory.Exists(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles),
                    Application.ProductName), sUniversalConverterPrinterName)))
                    if (File.Exists(Path.Combine(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles),
                        Application.ProductName), sUniversalConverterPrinterName), GetString(7402))))
                        sPrinterExePath = Path.Combine(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles),
                            Application.ProductName), sUniversalConverterPrinterName), GetString(7402));

                // WordPad
                if (String.IsNullOrEmpty(sWordPadPath))
                {
                    // Three locations are checked in order, and a later match overwrites an
                    // earlier one, so the last existing candidate wins. The search runs only when
                    // sWordPadPath is still empty.
                    if (File.Exists(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), GetString(7434))))
                        sWordPadPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.System), GetString(7434));

                    if (File.Exists(Path.Combine(Environment.GetEnvironmentVariable(GetString(7456)), GetString(7434))))
                        sWordPadPath = Path.Combine(Environment.GetEnvironmentVariable(GetString(7456)), GetString(7434));

                    if (File.Exists(Path.Combine(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles),
                        GetString(7480)), GetString(7504)), GetString(7530))))
                        sWordPadPath = Path.Combine(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles),
                            GetString(7480)), GetString(7504)), GetString(7530));
                }

                // Word, from newer versions to older
                if (String.IsNullOrEmpty(sWordPath))
                {
                    // Version numbers are tried from 30 down to 10. Each number is inserted with
                    // String.Format into GetString(7592) and checked under two roots. The second
                    // root overrides the first when both match. The loop stops at the first
                    // version found, so if 16 and 14 are both present, 16 is chosen.
                    for (int iVersion = 30; iVersion >= 10; iVersion--)
                    {
                        if (Directory.Exists(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles),
                            GetString(7556)), String.Format(GetString(7592), iVersion))))
                            if (File.Exists(Path.Combine(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles),
                                GetString(7556)), String.Format(GetString(7592), iVersion)), GetString(7608))))
                                sWordPath = Path.Combine(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles),
                                    GetString(7556)), String.Format(GetString(7592), iVersion)), GetString(7608));

                        if (Directory.Exists(Path.Combine(Path.Combine(Path.Combine(Path.GetPathRoot(Environment.SystemDirectory),
                            GetString(7634)), GetString(7556)), String.Format(GetString(7592), iVersion))))
                            if (File.Exists(Path.Combine(Path.Combine(Path.Combine(Path.Combine(Path.GetPathRoot(Environment.SystemDirectory),
                                GetString(7634)), GetString(7556)), String.Format(GetString(7592), iVersion)), GetString(7608))))
                                sWordPath = Path.Combine(Path.Combine(Path.Combine(Path.Combine(Path.GetPathRoot(Environment.SystemDirectory),
                                    GetString(7634)), GetString(7556)), String.Format(GetString(7592), iVersion)), GetString(7608));

                        if (!String.IsNullOrEmpty(sWordPath))
                            break;
                    }
                }

                try
                {
                    // An existing file at this path in the Personal folder is removed. If it
                    // cannot be removed, the busy message is shown and startup returns before the
                    // image controls are enabled.
                    sDocumentsFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                        GetString(7664));

                    if (File.Exists(sDocumentsFile))
                    {
                        try
                        {
                            File.Delete(sDocumentsFile);
                        }
                        catch (System.Exception Err) { }

                        if (File.Exists(sDocumentsFile))
                        {
                            MessageBox.Show(clsMessages.sFileBusy + sDocumentsFile);
                            return;
                        }
                    }

                    // Initializaing Scanner if available (only once)
                    if (!WiaScannerAvailable())
                    {
                        // The TWAIN library is set up only when WiaScannerAvailable reports no WIA
                        // device. Its error messages are suppressed so that detection runs without
                        // dialogs.
                        Dosadi.EZTwain.EZTwain.ApplicationLicense(Application.ProductName, 0);

                        Dosadi.EZTwain.EZTwain.SuppressErrorMessages(true);

                        // The name buffer has both capacity and maximum capacity set to 1024
                        // characters.
                        StringBuilder sSourceName = new StringBuilder(1024, 1024);

                        // The calls are evaluated left to right and stop at the first one that
                        // returns false. The scan button is considered only when every call
                        // succeeds and a default source name is returned.
                        if (Dosadi.EZTwain.EZTwain.IsAvailable() &&
                            Dosadi.EZTwain.EZTwain.GetSourceList() &&
                            Dosadi.EZTwain.EZTwain.IsTiffAvailable() &&
                            Dosadi.EZTwain.EZTwain.GetSourceList() &&
                            Dosadi.EZTwain.EZTwain.GetDefaultSourceName(sSourceName))
                        {
                            // Якщо назва сканеру є, то це сканер
                            if (!String.IsNullOrEmpty(sSourceName.ToString()))
                            {
                                // A name made only of whitespace does not count as a source, so
                                // the button stays hidden.
                                if (!String.IsNullOrEmpty(sSourceName.ToString().Trim()))
                                {
                                    btnScanStart.Enabled = true;
                                    btnScanStart.Visible = true;
                                    // The open button moves from 77 to 46 so that both buttons fit
                                    // when the scan button is shown.
                                    btnImageOpen.Left = 46;
                                }
                            }
                        }
                    }
                    else
                    {
                        // When a WIA device is available, the scan button is shown directly
                        // without the TWAIN checks.
                        btnScanStart.Enabled = true;
                        btnScanStart.Visible = true;
                        btnImageOpen.Left = 46;
                    }
                }
                catch (System.Exception Err) { }

                // These controls are enabled only when every earlier stage has completed without
                // returning.
                btnImageOpen.Enabled = true;
                pnlPageNavi.Visible = true;

                // Calling Activate raises Activated again, but the frmActivated guard makes that
                // call return at once.
                Activate();
            }
            catch (System.Exception Err)
            {
                // On an unexpected failure, CleanUp runs first. The online check and the timer are
                // still started, and each step has its own catch so that one failure does not skip
                // the others.
                CleanUp();

                try
                {
                    if (bCheckOnline && !bOfflineMode)
                        new Thread(new ThreadStart(WebService)).Start();
                }
                catch (System.Exception Err1) { }

                try
                {
                    WorkTimer.Start();
                }
                catch (System.Exception Err1) { }

                try
                {
                    // The open button and the navigation panel are disabled or hidden even if they
                    // were turned on just before the exception.
                    if (btnImageOpen.Enabled)
                        btnImageOpen.Enabled = false;
                }
                catch (System.Exception Err1) { }

                try
                {
                    if (pnlPageNavi.Visible)
                        pnlPageNavi.Visible = false;
                }
                catch (System.Exception Err1) { }

                MessageBox.Show(clsMessages.sFatalErr);
            }
        }
    }
}
