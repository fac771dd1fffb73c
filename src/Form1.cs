/*
 * Main window holding two comma-separated phone number lists. Each button opens HMSZFrm modally
 * with both lists and a direction, and the dialog's SendEvent writes the resulting lists back into
 * the two boxes.
 */
using System;
using System.Windows.Forms;

using TaoMobile.View;

namespace TaoMobile
{
    /// <summary>
    /// 主窗口. Holds two comma-separated lists of phone numbers and opens HMSZFrm to move the
    /// numbers that match a per-digit pattern from one list to the other.
    /// </summary>
    public class Form1 : Form
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TextBox txtSrcMobile;
        private System.Windows.Forms.TextBox txtDstMobile;
        private System.Windows.Forms.Button btnDown;
        private System.Windows.Forms.Button btnUp;

        public Form1()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.txtSrcMobile = new System.Windows.Forms.TextBox();
            this.txtDstMobile = new System.Windows.Forms.TextBox();
            this.btnDown = new System.Windows.Forms.Button();
            this.btnUp = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // txtSrcMobile
            // 
            this.txtSrcMobile.Location = new System.Drawing.Point(12, 12);
            this.txtSrcMobile.Multiline = true;
            this.txtSrcMobile.Name = "txtSrcMobile";
            this.txtSrcMobile.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSrcMobile.Size = new System.Drawing.Size(400, 120);
            this.txtSrcMobile.TabIndex = 0;
            // 
            // btnDown
            // 
            this.btnDown.Location = new System.Drawing.Point(80, 142);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new System.Drawing.Size(120, 23);
            this.btnDown.TabIndex = 1;
            this.btnDown.Text = "按号码数组下移";
            this.btnDown.UseVisualStyleBackColor = true;
            this.btnDown.Click += new System.EventHandler(this.btnDown_Click);
            // 
            // btnUp
            // 
            this.btnUp.Location = new System.Drawing.Point(224, 142);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new System.Drawing.Size(120, 23);
            this.btnUp.TabIndex = 2;
            this.btnUp.Text = "按号码数组上移";
            this.btnUp.UseVisualStyleBackColor = true;
            this.btnUp.Click += new System.EventHandler(this.btnUp_Click);
            // 
            // txtDstMobile
            // 
            this.txtDstMobile.Location = new System.Drawing.Point(12, 175);
            this.txtDstMobile.Multiline = true;
            this.txtDstMobile.Name = "txtDstMobile";
            this.txtDstMobile.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtDstMobile.Size = new System.Drawing.Size(400, 120);
            this.txtDstMobile.TabIndex = 3;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 307);
            this.Controls.Add(this.txtDstMobile);
            this.Controls.Add(this.btnUp);
            this.Controls.Add(this.btnDown);
            this.Controls.Add(this.txtSrcMobile);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "号码管理";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            ShowMove("down");
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            ShowMove("up");
        }

        private void ShowMove(String type)
        {
            // The dialog gets the boxes' current text, and the using block disposes it once
            // ShowDialog returns.
            using (HMSZFrm frm = new HMSZFrm(txtSrcMobile.Text, txtDstMobile.Text, type))
            {
                // Subscribed before ShowDialog, which blocks until the dialog closes, so the
                // handler is in place for any SendEvent raised meanwhile.
                frm.SendEvent += new HMSZFrm.Message(this.frm_SendEvent);
                frm.ShowDialog(this);
            }
        }

        /// <summary>
        /// Replaces both boxes outright, since the dialog sends the full new lists.
        /// </summary>
        private void frm_SendEvent(String srcMobile, String dstMobile)
        {
            txtSrcMobile.Text = srcMobile;
            txtDstMobile.Text = dstMobile;
        }
    }
}
