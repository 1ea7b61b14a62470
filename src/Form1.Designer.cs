using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace AlignmentChipsForChara
{
    public partial class Form1 : Form
    {
        private IContainer components;

        // メモ: 以下のプロシージャは Windows フォーム デザイナーで必要とされます。
        // Windows フォーム デザイナーを使用して変更できます。  
        // コード エディターを使って変更しないでください。

        [DebuggerNonUserCode]
        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing && components is not null)
                    components.Dispose();
            }
            finally
            {
                base.Dispose(disposing);
            }
        }

        // メモ: 以下のプロシージャは Windows フォーム デザイナーで必要です
        // Windows フォーム デザイナーを使用して変更できます。  
        // コード エディターを使って変更しないでください。
        [DebuggerStepThrough()]
        private void InitializeComponent()
        {
            Button1 = new Button();
            Button1.Click += new EventHandler(Button1_Click);
            Button2 = new Button();
            Button2.Click += new EventHandler(Button2_Click);
            TextBox1 = new TextBox();
            PictureBox1 = new PictureBox();
            PictureBox1.Paint += new PaintEventHandler(PictureBox1_Paint);
            Label2 = new Label();
            TextBox3 = new TextBox();
            ((ISupportInitialize)PictureBox1).BeginInit();
            SuspendLayout();
            // 
            // Button1
            // 
            Button1.Location = new Point(10, 60);
            Button1.Name = "Button1";
            Button1.Size = new Size(194, 64);
            Button1.TabIndex = 0;
            Button1.Text = "フォルダ指定";
            Button1.UseVisualStyleBackColor = true;
            // 
            // Button2
            // 
            Button2.Location = new Point(10, 130);
            Button2.Name = "Button2";
            Button2.Size = new Size(194, 64);
            Button2.TabIndex = 1;
            Button2.Text = "出力";
            Button2.UseVisualStyleBackColor = true;
            // 
            // TextBox1
            // 
            TextBox1.Location = new Point(10, 217);
            TextBox1.Multiline = true;
            TextBox1.Name = "TextBox1";
            TextBox1.Size = new Size(190, 221);
            TextBox1.TabIndex = 2;
            // 
            // PictureBox1
            // 
            PictureBox1.Location = new Point(235, 95);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new Size(134, 243);
            PictureBox1.TabIndex = 3;
            PictureBox1.TabStop = false;
            // 
            // Label2
            // 
            Label2.AutoSize = true;
            Label2.Location = new Point(22, 26);
            Label2.Name = "Label2";
            Label2.Size = new Size(95, 15);
            Label2.TabIndex = 7;
            Label2.Text = "画像の数(縦か横)";
            // 
            // TextBox3
            // 
            TextBox3.Location = new Point(141, 23);
            TextBox3.Name = "TextBox3";
            TextBox3.Size = new Size(48, 23);
            TextBox3.TabIndex = 6;
            TextBox3.Text = "16";
            // 
            // Form1
            // 
            AutoScaleDimensions = new SizeF(7f, 15f);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(465, 450);
            Controls.Add(Label2);
            Controls.Add(TextBox3);
            Controls.Add(PictureBox1);
            Controls.Add(TextBox1);
            Controls.Add(Button2);
            Controls.Add(Button1);
            Name = "Form1";
            Text = "Form1";
            ((ISupportInitialize)PictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        internal virtual Button Button1 { get; set; }

        internal virtual Button Button2 { get; set; }

        internal virtual TextBox TextBox1 { get; set; }

        internal virtual PictureBox PictureBox1 { get; set; }

        internal virtual Label Label2 { get; set; }
        internal virtual TextBox TextBox3 { get; set; }
    }
}
