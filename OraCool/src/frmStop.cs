/*
 * Runs as a separate small process whose job is to signal a running SQL to stop through two files
 * in the application folder. On load it writes its window handle to b.b and then creates s.s.
 * Pressing the button creates s.s again.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace OraCool
{
    /// <summary>
    /// SQL中断用フォーム（OraCool.exe STOP で別プロセスとして起動される）
    /// </summary>
    public class frmStop : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnStop;

        public frmStop()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 起動時：自分のハンドルを b.b に書いてから s.s を作る
        /// </summary>
        private void frmStop_Load(object sender, System.EventArgs e)
        {
            // 呼出側は s.s が出来るのを待って b.b を読むので、b.b を書き終えてから s.s を作る
            using (StreamWriter sw = new StreamWriter(Application.StartupPath + "\\b.b"))
            {
                // The window handle is written as decimal text on a single line.
                sw.WriteLine(this.Handle.ToInt32().ToString());
            }
            // Close releases the new empty file at once, so this process does not keep it open.
            File.Create(Application.StartupPath + "\\s.s").Close();
        }

        /// <summary>
        /// 中断ボタン押下時：s.s がある間、実行中のSQLは BreakSQL() で止まる
        /// </summary>
        private void btnStop_Click(object sender, System.EventArgs e)
        {
            // Same as at load: an empty s.s is created and closed immediately.
            File.Create(Application.StartupPath + "\\s.s").Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnStop = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnStop
            // 
            this.btnStop.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnStop.Location = new System.Drawing.Point(24, 16);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(120, 30);
            this.btnStop.TabIndex = 0;
            this.btnStop.Text = "SQL中断";
            this.btnStop.UseVisualStyleBackColor = false;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // frmStop
            // 
            this.AcceptButton = this.btnStop;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.ClientSize = new System.Drawing.Size(168, 62);
            this.Controls.Add(this.btnStop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmStop";
            this.Text = "SQL中断";
            this.Load += new System.EventHandler(this.frmStop_Load);
            this.ResumeLayout(false);

        }
    }
}
