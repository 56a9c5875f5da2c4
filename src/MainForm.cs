/*
 * Switches the "Layout File" value of one keyboard layout key under HKEY_LOCAL_MACHINE to
 * kbd106.dll and can later put the earlier value back, each time asking Windows to log the user
 * off and then exiting. The solve handler reads the current value, saves it under a separate
 * application key, then writes the new file name. The restore handler reads that saved value,
 * writes it back and deletes the saved copy. The saved value is the state the two handlers share:
 * whether it exists decides if a backup is taken and if a restore is allowed.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Win32;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace RemoDeEiKana
{
    public partial class MainForm
    {
        public MainForm()
        {
            this.InitializeComponent();
        }

        private void SolutionButton_Click(object sender, EventArgs e)
        {
            string currentLayoutFile = this.GetLayoutFile();
            if (currentLayoutFile == null)
            {
                Interaction.MsgBox("申し訳ございません。本アプリでは、この PC の問題を解決できません。", MsgBoxStyle.Exclamation, this.Text);
                return;
            }

            // The backup is written only when none exists, so pressing the button again after a
            // success keeps the first original value instead of overwriting it with kbd106.dll.
            if (this.GetBackupValue() == null)
            {
                if (this.SetBackupValue(currentLayoutFile) == false)
                {
                    Interaction.MsgBox("申し訳ございません。本アプリでは、この PC の問題を解決できません。", MsgBoxStyle.Exclamation, this.Text);
                    return;
                }
            }

            // The backup is saved before the layout value changes, so if this write fails the
            // original value can still be recovered through the restore button.
            if (this.SetLayoutFile("kbd106.dll") == false)
            {
                Interaction.MsgBox("申し訳ございません。本アプリでは、この PC の問題を解決できません。", MsgBoxStyle.Exclamation, this.Text);
                return;
            }

            Interaction.MsgBox("問題を解決しました。\r\n\r\n一度ログアウトしますので、再接続してください。", MsgBoxStyle.Information, this.Text);
            LogoutWindows();
            Application.Exit();
        }

        private void RestoreButton_Click(object sender, EventArgs e)
        {
            string initialLayoutFile = this.GetBackupValue();
            if (initialLayoutFile == null)
            {
                Interaction.MsgBox("本アプリでの問題解決が未実施のようです。", MsgBoxStyle.Exclamation, this.Text);
                return;
            }

            // The layout value is written back before the backup is deleted, so a failed write
            // leaves the saved value in place for another attempt.
            if (this.SetLayoutFile(initialLayoutFile) == false)
            {
                Interaction.MsgBox("申し訳ございません。初期値への復帰に失敗しました。", MsgBoxStyle.Exclamation, this.Text);
                return;
            }

            if (this.DeleteBackupValue() == false)
            {
                Interaction.MsgBox("申し訳ございません。初期値への復帰に失敗しました。", MsgBoxStyle.Exclamation, this.Text);
                return;
            }

            Interaction.MsgBox("初期値に戻しました。\r\n\r\n一度ログアウトしますので、再接続してください。", MsgBoxStyle.Information, this.Text);
            LogoutWindows();
            Application.Exit();
        }

        private string GetLayoutFile()
        {
            const string Key = @"SYSTEM\CurrentControlSet\Control\Keyboard Layouts\00000411";

            // Opened read-only; a missing key gives null, which the caller treats as a PC this
            // tool cannot handle.
            using (RegistryKey registry = Registry.LocalMachine.OpenSubKey(Key, false))
            {
                if (registry == null)
                {
                    return null;
                }

                return Conversions.ToString(registry.GetValue("Layout File", null));
            }
        }

        private bool SetLayoutFile(string value)
        {
            const string Key = @"SYSTEM\CurrentControlSet\Control\Keyboard Layouts\00000411";

            try
            {
                // Opened for writing; any exception, such as lacking write access, is shown to the
                // user and reported as false.
                using (RegistryKey registry = Registry.LocalMachine.OpenSubKey(Key, true))
                {
                    if (registry == null)
                    {
                        return false;
                    }

                    registry.SetValue("Layout File", value, RegistryValueKind.String);
                }

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "レジストリ設定エラー");
                return false;
            }
        }

        private string GetBackupValue()
        {
            const string Key = @"SOFTWARE\Cyrilor\RemoDeEiKana";

            using (RegistryKey registry = Registry.LocalMachine.OpenSubKey(Key, false))
            {
                if (registry == null)
                {
                    return null;
                }

                return Conversions.ToString(registry.GetValue("Original Value", null));
            }
        }

        private bool SetBackupValue(string value)
        {
            const string Key = @"SOFTWARE\Cyrilor\RemoDeEiKana";

            try
            {
                // CreateSubKey opens the key if it exists or creates it otherwise, so the first
                // backup also creates the application key.
                using (RegistryKey registry = Registry.LocalMachine.CreateSubKey(Key))
                {
                    if (registry == null)
                    {
                        return false;
                    }

                    registry.SetValue("Original Value", value, RegistryValueKind.String);
                }

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "レジストリ設定エラー");
                return false;
            }
        }

        private bool DeleteBackupValue()
        {
            const string Key = @"SOFTWARE\Cyrilor\RemoDeEiKana";

            try
            {
                using (RegistryKey registry = Registry.LocalMachine.OpenSubKey(Key, true))
                {
                    if (registry == null)
                    {
                        return false;
                    }

                    // DeleteValue throws when the value is absent; that exception is caught below
                    // and turned into false.
                    registry.DeleteValue("Original Value");
                }

                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "レジストリ設定エラー");
                return false;
            }
        }

        private void LogoutWindows()
        {
            // The minor code is zero, so the reason is just the major code: 0x40000 | 0 = 0x40000.
            uint reason = SHTDN_REASON_MAJOR_APPLICATION | SHTDN_REASON_MINOR_OTHER;

            if (ExitWindowsEx(EWX_LOGOFF, reason) == false)
            {
                // The error code is only available because the import declares SetLastError =
                // true.
                int errorCode = Marshal.GetLastWin32Error();
                MessageBox.Show("ログアウトに失敗しました。\r\nエラーコード: " + errorCode, "リモデ英かな");
            }
        }
    }
}
