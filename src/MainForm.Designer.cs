namespace RemoDeEiKana {
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System.Runtime.InteropServices;

    [DesignerGenerated()]
    public partial class MainForm : Form {
        
        private const uint EWX_LOGOFF = 0;
        private const uint SHTDN_REASON_MAJOR_APPLICATION = 0x40000;
        private const uint SHTDN_REASON_MINOR_OTHER = 0;

        [DllImport("user32.dll", EntryPoint = "ExitWindowsEx", SetLastError = true)]
        private static extern bool ExitWindowsEx(uint uFlags, uint dwReason);
        
        [DebuggerNonUserCode()]
        protected override void Dispose(bool disposing) {
            try {
                if (disposing && components != null) {
                    components.Dispose();
                }
            }
            finally {
                base.Dispose(disposing);
            }
        }
        
        [DebuggerStepThrough()]
        private void InitializeComponent() {
            SolutionLabel = new System.Windows.Forms.Label();
            SolutionButton = new System.Windows.Forms.Button();
            RestoreButton = new System.Windows.Forms.Button();
            RestoreLabel = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            //SolutionLabel
            // 
            SolutionLabel.AutoSize = true;
            SolutionLabel.Location = new System.Drawing.Point(12, 9);
            SolutionLabel.Name = "SolutionLabel";
            SolutionLabel.Size = new System.Drawing.Size(256, 36);
            SolutionLabel.TabIndex = 0;
            SolutionLabel.Text = "Macからリモート デスクトップ接続した時の" + Constants.vbCrLf + "「英数」と" +
            "「かな」キーが効かない問題を解決するには、" + Constants.vbCrLf + "このボタンを押し" +
            "てください。";
            // 
            //SolutionButton
            // 
            SolutionButton.Location = new System.Drawing.Point(66, 62);
            SolutionButton.Name = "SolutionButton";
            SolutionButton.Size = new System.Drawing.Size(168, 23);
            SolutionButton.TabIndex = 1;
            SolutionButton.Text = "解決する";
            SolutionButton.UseVisualStyleBackColor = true;
            // 
            //RestoreButton
            // 
            RestoreButton.Location = new System.Drawing.Point(66, 154);
            RestoreButton.Name = "RestoreButton";
            RestoreButton.Size = new System.Drawing.Size(168, 23);
            RestoreButton.TabIndex = 2;
            RestoreButton.Text = "初期値に戻す";
            RestoreButton.UseVisualStyleBackColor = true;
            // 
            //RestoreLabel
            // 
            RestoreLabel.AutoSize = true;
            RestoreLabel.Location = new System.Drawing.Point(12, 128);
            RestoreLabel.Name = "RestoreLabel";
            RestoreLabel.Size = new System.Drawing.Size(250, 12);
            RestoreLabel.TabIndex = 3;
            RestoreLabel.Text = "何か問題が起きた場合はこのボタンを押してください。";
            // 
            //MainForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 12.0F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(293, 211);
            Controls.Add(RestoreLabel);
            Controls.Add(RestoreButton);
            Controls.Add(SolutionButton);
            Controls.Add(SolutionLabel);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            Name = "MainForm";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "リモデ英かな";
            ResumeLayout(false);
            PerformLayout();

        }
        
        private IContainer components;
        
        [System.Runtime.CompilerServices.AccessedThroughProperty("SolutionLabel")]
        private Label _SolutionLabel;
        [System.Runtime.CompilerServices.AccessedThroughProperty("SolutionButton")]
        private Button _SolutionButton;
        [System.Runtime.CompilerServices.AccessedThroughProperty("RestoreButton")]
        private Button _RestoreButton;
        [System.Runtime.CompilerServices.AccessedThroughProperty("RestoreLabel")]
        private Label _RestoreLabel;

        internal virtual Label SolutionLabel {
            get {
                return _SolutionLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _SolutionLabel = value;
            }
        }

        internal virtual Button SolutionButton {
            get {
                return _SolutionButton;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler handler = new EventHandler(SolutionButton_Click);
                if (_SolutionButton != null) {
                    _SolutionButton.Click -= handler;
                }

                _SolutionButton = value;
                if (_SolutionButton != null) {
                    _SolutionButton.Click += handler;
                }
            }
        }

        internal virtual Button RestoreButton {
            get {
                return _RestoreButton;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                EventHandler handler = new EventHandler(RestoreButton_Click);
                if (_RestoreButton != null) {
                    _RestoreButton.Click -= handler;
                }

                _RestoreButton = value;
                if (_RestoreButton != null) {
                    _RestoreButton.Click += handler;
                }
            }
        }

        internal virtual Label RestoreLabel {
            get {
                return _RestoreLabel;
            }

            [MethodImpl(MethodImplOptions.Synchronized)]
            set {
                _RestoreLabel = value;
            }
        }
    }
}
