/*
 * Starts the application as a single instance, with a named mutex deciding whether this process
 * goes on. The process that wins shows a splash screen and builds a file-backed settings keeper.
 * It picks a language and sets the UI culture from it, then initializes the model once and starts
 * the bug reporter. It then copies the keeper, translator and language into static fields on Model
 * and Controller and runs the main View until it closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using AbUpdateBugReporter;
using AbFontInstaller;
using AbSettingsKeeper;
using AbFlexTrans;
using AbLiteRegistration;

namespace FileWing {
    static class Program  {
        // Handle the UI exceptions by reporting them to the bug reporter.
        private static void HandleThreadException(object sender, ThreadExceptionEventArgs e)
        {            
            UpdateBugReporter.ReportBug(e.Exception);
        }

        /// <summary>
        /// Main method, creates model, controller and finally view
        /// </summary>
        [STAThread]
        private static void Main() {
            bool result;
            // result is true only when this call created the mutex; a second launch gets false and
            // goes to the else branch. The mutex is later kept in Model.SystemMutex.
            System.Threading.Mutex m = new Mutex(true, "Obrotia.FileWing", out result);
            Console.WriteLine("CreatedNew: " + result);
            
            if (result)
            {
                SplashScreen.ShowSplashScreen();
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);

                #region Bug Report Settings
                string productname = Properties.Settings.Default.ApplicationName;
                float version = Properties.Settings.Default.Version;

                SettingsKeeper keeper = new SettingsKeeper( AbSettingsKeeper.Managers.ManagerType.File, productname);
                #endregion Bug Report Settings

                #region Language Settings
                AbFlexTrans.AbFlexTrans Aft = new AbFlexTrans.AbFlexTrans();
                // The null-coalescing chain falls back in order: stored language, then automatic
                // guess, then standard language.
                AbFlexTrans.LanguageInfo Language = Aft.GetLanguage(keeper) ?? Aft.GetBestLanguageAutoGuess() ?? Aft.GetStandardLanguage();
                // Set culture
                string cultureString = Language.LanguageCultureName;
                // A two-character subculture is appended with a hyphen, e.g. culture de and
                // subculture AT give de-AT; any other length leaves the plain culture name.
                if (Language.LanguageSubcultureName.Length == 2)
                {
                    cultureString += "-" + Language.LanguageSubcultureName;
                }
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(cultureString);
                #endregion Language Settings

                // The flag is set before the drive refresh, so this block runs at most once per
                // process.
                if (!Model.init) //do inits only once
                {
                    #region Initial Model settings
                    Model.init = true;
                    Model.Instance.refreshDrives();
                    Model.SystemMutex = m;
                    #endregion Initial Model settings
                }
                
                #region Bug Report Startup
                UpdateBugReporter.InitBugReportManager(productname, version, AbCommons.Enums.LicenseTypeEnum.OpenSource, Language, keeper);
                #endregion Bug Report Startup

                #region Handle Exceptions in other threads
                Application.ThreadException +=
                            new ThreadExceptionEventHandler(HandleThreadException);       
                #endregion Handle Exceptions in other threads

                List<string> trueFonts = FontLoader.LoadFonts();
                try
                {
                    // Transfer Local Variables to Model
                    Model.settingsKeeper = keeper;
                    // RestoreManager and ShredRow read Model.Language, so these static assignments
                    // come before the view is run.
                    Model.Aft = Aft;
                    Model.Language = Language;
                    
                    Controller.registrationManager = new LiteRegistrationManager(Language, keeper, productname);
                    SplashScreen.CloseForm();
                    // Start the application
                    Application.Run(new View());
                }
                catch (NullReferenceException)
                {
                    // This can happen on MONO
                }
                catch (Exception ex)
                {
                    // Only this failure path releases the mutex here, so a new instance can start
                    // while the error is being reported.
                    m.ReleaseMutex();
                                        
                    // Versions below 1.0 also show the message and stack trace in a box; with the
                    // default Version setting of 1.1, only the report is sent.
                    if ( version < 1.0f)
                    {
                        MessageBox.Show(ex.Message + "\r\n" + ex.StackTrace);
                        UpdateBugReporter.ReportBug(ex);
                    }
                    else
                    {
                        UpdateBugReporter.ReportBug(ex);
                    }
                }
            }
            else {
                Console.WriteLine("No new instance generated");
            }
        }
    }
}
