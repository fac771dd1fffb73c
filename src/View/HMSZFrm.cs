/*
 * Lets the user move phone numbers between two comma-separated lists by a digit pattern. The
 * caller supplies both lists and a move type, through the three-argument constructor or the public
 * fields. On OK, the ten one-character boxes form an eleven-digit pattern and split the list being
 * moved from into matching and non-matching numbers. The matches are appended to the other list,
 * and both results go to SendEvent before the dialog closes with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using TaoMobile.Service;

namespace TaoMobile.View
{
    public class HMSZFrm : Form
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtSZ2;
        private System.Windows.Forms.TextBox txtSZ3;
        private System.Windows.Forms.TextBox txtSZ7;
        private System.Windows.Forms.TextBox txtSZ6;
        private System.Windows.Forms.TextBox txtSZ5;
        private System.Windows.Forms.TextBox txtSZ4;
        private System.Windows.Forms.TextBox txtSZ8;
        private System.Windows.Forms.TextBox txtSZ9;
        private System.Windows.Forms.TextBox txtSZ10;
        private System.Windows.Forms.TextBox txtSZ11;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;

        private LogService log = new LogService();

        /// <summary>
        /// "down" moves matching numbers from srcMobile into dstMobile; any other value, empty
        /// included, moves them from dstMobile into srcMobile.
        /// </summary>
        public String moveType = String.Empty;
        /// <summary>
        /// Both lists hold comma-separated numbers and are overwritten in place by an OK click.
        /// </summary>
        public String srcMobile = String.Empty;
        public String dstMobile = String.Empty;

        /// <summary>
        /// Leaves both lists and moveType empty, so OK would filter an empty target list in the
        /// non-down direction.
        /// </summary>
        public HMSZFrm()
        {
            InitializeComponent();
        }

        public HMSZFrm(String srcMobile, String dstMobile, String type)
        {
            InitializeComponent();
            this.srcMobile = srcMobile;
            this.dstMobile = dstMobile;
            this.moveType = type;
        }

        public delegate void Message(String srcMobile, String dstMobile);
        /// <summary>
        /// Receives the source and target lists as they stand after a move.
        /// </summary>
        public event Message SendEvent;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places label 1 and then the boxes for digits 2 to 11 left to right, each limited to one
        /// character; the tab order runs 2, 3, 7, 6, 5, 4, 11, 10, 9, 8, unlike screen order.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtSZ2 = new System.Windows.Forms.TextBox();
            this.txtSZ3 = new System.Windows.Forms.TextBox();
            this.txtSZ7 = new System.Windows.Forms.TextBox();
            this.txtSZ6 = new System.Windows.Forms.TextBox();
            this.txtSZ5 = new System.Windows.Forms.TextBox();
            this.txtSZ4 = new System.Windows.Forms.TextBox();
            this.txtSZ8 = new System.Windows.Forms.TextBox();
            this.txtSZ9 = new System.Windows.Forms.TextBox();
            this.txtSZ10 = new System.Windows.Forms.TextBox();
            this.txtSZ11 = new System.Windows.Forms.TextBox();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(28, 33);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "1";
            // 
            // txtSZ2
            // 
            this.txtSZ2.Location = new System.Drawing.Point(45, 30);
            this.txtSZ2.MaxLength = 1;
            this.txtSZ2.Name = "txtSZ2";
            this.txtSZ2.Size = new System.Drawing.Size(22, 21);
            this.txtSZ2.TabIndex = 1;
            // 
            // txtSZ3
            // 
            this.txtSZ3.Location = new System.Drawing.Point(73, 30);
            this.txtSZ3.MaxLength = 1;
            this.txtSZ3.Name = "txtSZ3";
            this.txtSZ3.Size = new System.Drawing.Size(22, 21);
            this.txtSZ3.TabIndex = 2;
            // 
            // txtSZ7
            // 
            this.txtSZ7.Location = new System.Drawing.Point(202, 30);
            this.txtSZ7.MaxLength = 1;
            this.txtSZ7.Name = "txtSZ7";
            this.txtSZ7.Size = new System.Drawing.Size(22, 21);
            this.txtSZ7.TabIndex = 4;
            // 
            // txtSZ6
            // 
            this.txtSZ6.Location = new System.Drawing.Point(174, 30);
            this.txtSZ6.MaxLength = 1;
            this.txtSZ6.Name = "txtSZ6";
            this.txtSZ6.Size = new System.Drawing.Size(22, 21);
            this.txtSZ6.TabIndex = 5;
            // 
            // txtSZ5
            // 
            this.txtSZ5.Location = new System.Drawing.Point(146, 30);
            this.txtSZ5.MaxLength = 1;
            this.txtSZ5.Name = "txtSZ5";
            this.txtSZ5.Size = new System.Drawing.Size(22, 21);
            this.txtSZ5.TabIndex = 6;
            // 
            // txtSZ4
            // 
            this.txtSZ4.Location = new System.Drawing.Point(118, 30);
            this.txtSZ4.MaxLength = 1;
            this.txtSZ4.Name = "txtSZ4";
            this.txtSZ4.Size = new System.Drawing.Size(22, 21);
            this.txtSZ4.TabIndex = 7;
            // 
            // txtSZ8
            // 
            this.txtSZ8.Location = new System.Drawing.Point(241, 30);
            this.txtSZ8.MaxLength = 1;
            this.txtSZ8.Name = "txtSZ8";
            this.txtSZ8.Size = new System.Drawing.Size(22, 21);
            this.txtSZ8.TabIndex = 11;
            // 
            // txtSZ9
            // 
            this.txtSZ9.Location = new System.Drawing.Point(269, 30);
            this.txtSZ9.MaxLength = 1;
            this.txtSZ9.Name = "txtSZ9";
            this.txtSZ9.Size = new System.Drawing.Size(22, 21);
            this.txtSZ9.TabIndex = 10;
            // 
            // txtSZ10
            // 
            this.txtSZ10.Location = new System.Drawing.Point(297, 30);
            this.txtSZ10.MaxLength = 1;
            this.txtSZ10.Name = "txtSZ10";
            this.txtSZ10.Size = new System.Drawing.Size(22, 21);
            this.txtSZ10.TabIndex = 9;
            // 
            // txtSZ11
            // 
            this.txtSZ11.Location = new System.Drawing.Point(325, 30);
            this.txtSZ11.MaxLength = 1;
            this.txtSZ11.Name = "txtSZ11";
            this.txtSZ11.Size = new System.Drawing.Size(22, 21);
            this.txtSZ11.TabIndex = 8;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(228, 69);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 13;
            this.button2.Text = " 取  消 ";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(107, 69);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 12;
            this.button1.Text = " 确  定 ";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // HMSZFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 115);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.txtSZ8);
            this.Controls.Add(this.txtSZ9);
            this.Controls.Add(this.txtSZ10);
            this.Controls.Add(this.txtSZ11);
            this.Controls.Add(this.txtSZ4);
            this.Controls.Add(this.txtSZ5);
            this.Controls.Add(this.txtSZ6);
            this.Controls.Add(this.txtSZ7);
            this.Controls.Add(this.txtSZ3);
            this.Controls.Add(this.txtSZ2);
            this.Controls.Add(this.label1);
            this.Name = "HMSZFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "按号码数组移动";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            StringBuilder else_mobile = new StringBuilder(100); // 不符合条件的手机号码
            StringBuilder sz_mobile = new StringBuilder(100);   // 符合条件的手机号码

            String mobile = String.Empty;
            // Only this list is filtered; the other one just receives the matches.
            if ("down".Equals(moveType))
            {
                mobile = srcMobile;
            }
            else
            {
                mobile = dstMobile;
            }
            // Digit 1 is fixed as "1", and placeholders {0} to {9} take boxes 2 to 11 in order. An
            // empty box becomes [0-9]; a filled box is escaped, so it matches the character typed.
            // For example, boxes 3="3" and 11="8" give
            // ^1[0-9]3[0-9][0-9][0-9][0-9][0-9][0-9][0-9]8$, which matches 13312345678.
            String patternStr = "^1{0}{1}{2}{3}{4}{5}{6}{7}{8}{9}$";
            String sets = String.Format(patternStr,
                                        String.IsNullOrEmpty(txtSZ2.Text) ? "[0-9]" : Regex.Escape(txtSZ2.Text),
                                        String.IsNullOrEmpty(txtSZ3.Text) ? "[0-9]" : Regex.Escape(txtSZ3.Text),
                                        String.IsNullOrEmpty(txtSZ4.Text) ? "[0-9]" : Regex.Escape(txtSZ4.Text),
                                        String.IsNullOrEmpty(txtSZ5.Text) ? "[0-9]" : Regex.Escape(txtSZ5.Text),
                                        String.IsNullOrEmpty(txtSZ6.Text) ? "[0-9]" : Regex.Escape(txtSZ6.Text),
                                        String.IsNullOrEmpty(txtSZ7.Text) ? "[0-9]" : Regex.Escape(txtSZ7.Text),
                                        String.IsNullOrEmpty(txtSZ8.Text) ? "[0-9]" : Regex.Escape(txtSZ8.Text),
                                        String.IsNullOrEmpty(txtSZ9.Text) ? "[0-9]" : Regex.Escape(txtSZ9.Text),
                                        String.IsNullOrEmpty(txtSZ10.Text) ? "[0-9]" : Regex.Escape(txtSZ10.Text),
                                        String.IsNullOrEmpty(txtSZ11.Text) ? "[0-9]" : Regex.Escape(txtSZ11.Text)
                                        );
            // Escaping makes a typed '.' or '*' a literal, and a typed letter is matched as that
            // letter, so only empty boxes are limited to digits.
            Regex regex = new Regex(sets);
            
            // Items are tested as split, without trimming, so ' 13312345678' with a leading space
            // fails the anchored pattern and stays behind.
            String[] mobiles = mobile.Split(',');
            foreach(String f_mobile in mobiles) 
            {
                if (regex.IsMatch(f_mobile))
                {
                    sz_mobile.Append(f_mobile).Append(",");
                }
                else
                {
                    else_mobile.Append(f_mobile).Append(",");
                }
            }
            // Drops the one trailing comma the loop leaves. An empty list leaves else_mobile only
            // that comma, and it becomes empty.
            if (sz_mobile.Length > 1 && sz_mobile.ToString().EndsWith(","))
            {
                sz_mobile.Remove(sz_mobile.Length - 1, 1);
            }
            if (else_mobile.Length > 0 && else_mobile.ToString().EndsWith(","))
            {
                else_mobile.Remove(else_mobile.Length - 1, 1);
            }
            if ("down".Equals(moveType))
            {
                // The source keeps only its non-matching numbers, in their original order.
                srcMobile = else_mobile.ToString();
                // An empty target takes the matches as its whole value. Otherwise the matches
                // follow the existing entries after a comma, and with no match it stays as it is.
                if (dstMobile == null || dstMobile.Length < 1) dstMobile = sz_mobile.ToString(); else if (sz_mobile.Length > 0) dstMobile = dstMobile + "," + sz_mobile.ToString();
            }
            else
            {
                // The reverse move mirrors the down branch: the target keeps the non-matches and
                // the source gains the matches under the same empty-or-append rule.
                dstMobile = else_mobile.ToString();
                if (srcMobile == null || srcMobile.Length < 1) srcMobile = sz_mobile.ToString(); else if (sz_mobile.Length > 0) srcMobile = srcMobile + "," + sz_mobile.ToString();
            }
            
            // Handlers see the new lists before DialogResult is set; assigning OK then closes the
            // modal dialog.
            SendEvent(srcMobile, dstMobile);
            this.DialogResult = DialogResult.OK;
        }

        #region UI组件按钮
        /// <summary>
        /// Closes without raising SendEvent, so the caller's lists are left unchanged.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        #endregion
    }
}
