namespace SendMail
{
    partial class FormMain
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.linkLabel_AttachmentCancel = new System.Windows.Forms.LinkLabel();
            this.linkLabel_View = new System.Windows.Forms.LinkLabel();
            this.textBox_Attachment = new System.Windows.Forms.TextBox();
            this.label_Attachment = new System.Windows.Forms.Label();
            this.label_Info = new System.Windows.Forms.Label();
            this.textBox_To = new System.Windows.Forms.TextBox();
            this.label_To = new System.Windows.Forms.Label();
            this.textBox_Subject = new System.Windows.Forms.TextBox();
            this.label_Subject = new System.Windows.Forms.Label();
            this.richTextBox_MessageBody = new System.Windows.Forms.RichTextBox();
            this.button_Send = new System.Windows.Forms.Button();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.timer_Sending = new System.Windows.Forms.Timer(this.components);
            this.textBox_From = new System.Windows.Forms.TextBox();
            this.label_From = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.panel1.Controls.Add(this.linkLabel_AttachmentCancel);
            this.panel1.Controls.Add(this.linkLabel_View);
            this.panel1.Controls.Add(this.textBox_Attachment);
            this.panel1.Controls.Add(this.label_Attachment);
            this.panel1.Controls.Add(this.label_Info);
            this.panel1.Controls.Add(this.textBox_From);
            this.panel1.Controls.Add(this.label_From);
            this.panel1.Controls.Add(this.textBox_To);
            this.panel1.Controls.Add(this.label_To);
            this.panel1.Location = new System.Drawing.Point(-7, -3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(569, 118);
            this.panel1.TabIndex = 0;
            // 
            // linkLabel_AttachmentCancel
            // 
            this.linkLabel_AttachmentCancel.AutoSize = true;
            this.linkLabel_AttachmentCancel.Location = new System.Drawing.Point(386, 88);
            this.linkLabel_AttachmentCancel.Name = "linkLabel_AttachmentCancel";
            this.linkLabel_AttachmentCancel.Size = new System.Drawing.Size(29, 12);
            this.linkLabel_AttachmentCancel.TabIndex = 7;
            this.linkLabel_AttachmentCancel.TabStop = true;
            this.linkLabel_AttachmentCancel.Text = "取消";
            this.linkLabel_AttachmentCancel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_AttachmentCancel_LinkClicked);
            // 
            // linkLabel_View
            // 
            this.linkLabel_View.AutoSize = true;
            this.linkLabel_View.Location = new System.Drawing.Point(342, 88);
            this.linkLabel_View.Name = "linkLabel_View";
            this.linkLabel_View.Size = new System.Drawing.Size(29, 12);
            this.linkLabel_View.TabIndex = 7;
            this.linkLabel_View.TabStop = true;
            this.linkLabel_View.Text = "浏览";
            this.linkLabel_View.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_View_LinkClicked);
            // 
            // textBox_Attachment
            // 
            this.textBox_Attachment.Location = new System.Drawing.Point(64, 80);
            this.textBox_Attachment.Name = "textBox_Attachment";
            this.textBox_Attachment.Size = new System.Drawing.Size(255, 21);
            this.textBox_Attachment.TabIndex = 6;
            // 
            // label_Attachment
            // 
            this.label_Attachment.AutoSize = true;
            this.label_Attachment.Location = new System.Drawing.Point(19, 89);
            this.label_Attachment.Name = "label_Attachment";
            this.label_Attachment.Size = new System.Drawing.Size(29, 12);
            this.label_Attachment.TabIndex = 5;
            this.label_Attachment.Text = "附件";
            // 
            // label_Info
            // 
            this.label_Info.Location = new System.Drawing.Point(278, 20);
            this.label_Info.Name = "label_Info";
            this.label_Info.Size = new System.Drawing.Size(264, 53);
            this.label_Info.TabIndex = 4;
            this.label_Info.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox_To
            // 
            this.textBox_To.Location = new System.Drawing.Point(64, 17);
            this.textBox_To.Name = "textBox_To";
            this.textBox_To.Size = new System.Drawing.Size(208, 21);
            this.textBox_To.TabIndex = 1;
            // 
            // label_To
            // 
            this.label_To.AutoSize = true;
            this.label_To.Location = new System.Drawing.Point(17, 26);
            this.label_To.Name = "label_To";
            this.label_To.Size = new System.Drawing.Size(41, 12);
            this.label_To.TabIndex = 0;
            this.label_To.Text = "收件人";
            // 
            // textBox_Subject
            // 
            this.textBox_Subject.Location = new System.Drawing.Point(57, 133);
            this.textBox_Subject.Name = "textBox_Subject";
            this.textBox_Subject.Size = new System.Drawing.Size(255, 21);
            this.textBox_Subject.TabIndex = 1;
            // 
            // label_Subject
            // 
            this.label_Subject.AutoSize = true;
            this.label_Subject.Location = new System.Drawing.Point(11, 137);
            this.label_Subject.Name = "label_Subject";
            this.label_Subject.Size = new System.Drawing.Size(29, 12);
            this.label_Subject.TabIndex = 2;
            this.label_Subject.Text = "标题";
            // 
            // richTextBox_MessageBody
            // 
            this.richTextBox_MessageBody.Location = new System.Drawing.Point(3, 175);
            this.richTextBox_MessageBody.Name = "richTextBox_MessageBody";
            this.richTextBox_MessageBody.Size = new System.Drawing.Size(546, 282);
            this.richTextBox_MessageBody.TabIndex = 3;
            this.richTextBox_MessageBody.Text = "";
            // 
            // button_Send
            // 
            this.button_Send.Location = new System.Drawing.Point(337, 131);
            this.button_Send.Name = "button_Send";
            this.button_Send.Size = new System.Drawing.Size(109, 23);
            this.button_Send.TabIndex = 4;
            this.button_Send.Text = "发送";
            this.button_Send.UseVisualStyleBackColor = true;
            this.button_Send.Click += new System.EventHandler(this.button_Send_Click);
            // 
            // timer_Sending
            // 
            this.timer_Sending.Interval = 1000;
            this.timer_Sending.Tick += new System.EventHandler(this.timer_Sending_Tick);
            // 
            // textBox_From
            // 
            this.textBox_From.Location = new System.Drawing.Point(64, 47);
            this.textBox_From.Name = "textBox_From";
            this.textBox_From.Size = new System.Drawing.Size(208, 21);
            this.textBox_From.TabIndex = 3;
            this.textBox_From.Text = "sender@mail.example";
            // 
            // label_From
            // 
            this.label_From.AutoSize = true;
            this.label_From.Location = new System.Drawing.Point(19, 56);
            this.label_From.Name = "label_From";
            this.label_From.Size = new System.Drawing.Size(41, 12);
            this.label_From.TabIndex = 2;
            this.label_From.Text = "发件人";
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Aquamarine;
            this.ClientSize = new System.Drawing.Size(551, 459);
            this.Controls.Add(this.button_Send);
            this.Controls.Add(this.richTextBox_MessageBody);
            this.Controls.Add(this.label_Subject);
            this.Controls.Add(this.textBox_Subject);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FormMain";
            this.Text = "Send Mail ";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox textBox_To;
        private System.Windows.Forms.Label label_To;
        private System.Windows.Forms.TextBox textBox_Attachment;
        private System.Windows.Forms.Label label_Attachment;
        private System.Windows.Forms.Label label_Info;
        private System.Windows.Forms.LinkLabel linkLabel_View;
        private System.Windows.Forms.TextBox textBox_Subject;
        private System.Windows.Forms.Label label_Subject;
        private System.Windows.Forms.RichTextBox richTextBox_MessageBody;
        private System.Windows.Forms.Button button_Send;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.LinkLabel linkLabel_AttachmentCancel;
        private System.Windows.Forms.Timer timer_Sending;
        private System.Windows.Forms.TextBox textBox_From;
        private System.Windows.Forms.Label label_From;
    }
}
