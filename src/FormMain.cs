using System;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using CDO;
using ADODB;
using System.IO;

namespace SendMail
{
    public partial class FormMain : Form
    {

        Thread threadSending = null;
        CDO.Message oMsg = null;
        ADODB.Stream msgStream=null;

        public FormMain()
        {
            InitializeComponent();
        }

        private void button_Send_Click(object sender, EventArgs e)
        {
            // Only one send may run at a time; a second click while the thread is alive just
            // reports that a mail is being sent.
            if (threadSending != null && threadSending.IsAlive)
            {
                label_Info.ForeColor = Color.Red;
                label_Info.Text = "目前正有一邮件发送中";
                return;
            }
            threadSending = new Thread(SendMail);
            threadSending.Start();
        }
        /// <summary>
        /// Runs on threadSending, not the UI thread, so it reaches the controls through
        /// InvokeOnForm. Every exit sets label_Info: blue while sending, red on a missing
        /// attachment or exception, green on success.
        /// </summary>
        private void SendMail()
        {
            InvokeOnForm(delegate
            {
                label_Info.ForeColor = Color.Blue;
                label_Info.Text = "正发送邮件“ " + textBox_Subject.Text + "”";
            });
            try
            {
                oMsg = new MessageClass();
                string attach = null;
                InvokeOnForm(delegate
                {
                    oMsg.From = textBox_From.Text;
                    oMsg.To = textBox_To.Text;
                    oMsg.Subject =textBox_Subject.Text;
                    oMsg.HTMLBody = "<html><body>"+richTextBox_MessageBody.Text+"</body></html>";  
                    //添加附件  
                    attach = textBox_Attachment.Text.Trim();
                });
                if (!string.IsNullOrEmpty(attach))
                {
                    if (File.Exists(attach))
                    {
                        oMsg.AddAttachment(attach, "", "");
                    }
                    else
                    { 
                        InvokeOnForm(delegate
                        {
                            label_Info.ForeColor = Color.Red;
                            label_Info.Text = "添加的附件不存在，发送失败！";
                        });
                        // Returns before any configuration or Send, so nothing is sent when the
                        // attachment path does not exist.
                        return; 
                    }
                }
                //Configuration 配置
                ADODB.Fields oFields = oMsg.Configuration.Fields;
                //发送服务    
                oFields["http://schemas.microsoft.com/cdo/configuration/sendusing"].Value = 2;//cdoSendUsingPort   
                //发件人地址    
                oFields["http://schemas.microsoft.com/cdo/configuration/sendemailaddress"].Value =
                    "sender@mail.example";
                //SMTP用户帐户名     
                oFields["http://schemas.microsoft.com/cdo/configuration/smtpaccountname"].Value =
                    "sender@mail.example";
                oFields["http://schemas.microsoft.com/cdo/configuration/sendusername"].Value =
                    ConfigurationManager.AppSettings["sendusername"];
                oFields["http://schemas.microsoft.com/cdo/configuration/sendpassword"].Value =
                    ConfigurationManager.AppSettings["sendpassword"];
                //SMTP客户端验证   
                oFields["http://schemas.microsoft.com/cdo/configuration/smtpauthenticate"].Value = 1;
                // Language code 2052 goes with the gb2312 charsets set on both body parts below.
                oFields["http://schemas.microsoft.com/cdo/configuration/languagecode"].Value = 2052;
                //SMTP服务器     
                oFields["http://schemas.microsoft.com/cdo/configuration/smtpserver"].Value = ConfigurationManager.AppSettings["smtpserver"];
                oFields["http://schemas.microsoft.com/cdo/configuration/smtpserverport"].Value = ConfigurationManager.AppSettings["smtpserverport"];
                //更新配置  
                oFields.Update();
                //主体和 HTMLBody 属性的文本字符集
                oMsg.BodyPart.Charset = "gb2312";
                oMsg.HTMLBodyPart.Charset = "gb2312";

                // msgStream is kept in a field so timer_Sending_Tick can see it once sending has
                // started.
                msgStream = oMsg.GetStream();
                // The timer runs on the window's thread, only around the blocking Send call,
                // refreshing the blue status each 1000 ms tick. If Send throws, the catch block
                // stops it.
                InvokeOnForm(delegate { timer_Sending.Start(); });
                //发送
                oMsg.Send();
                InvokeOnForm(delegate { timer_Sending.Stop(); });

            }
            catch (Exception ex)
            {
                InvokeOnForm(delegate
                {
                    timer_Sending.Stop();
                    label_Info.ForeColor = Color.Red;
                    label_Info.Text = "发送邮件“ "+textBox_Subject.Text+"” 失败:\n"+ex.Message;
                });
                return;
            }
            InvokeOnForm(delegate
            {
                label_Info.ForeColor = Color.Green;
                label_Info.Text = "已将邮件“ "+textBox_Subject.Text+" ”  发送至：" + textBox_To.Text;
            });
            // Reached only after a successful Send. On failure oMsg keeps the last message.
            oMsg = null;
            
        }

        /// <summary>
        /// Runs action on the window's thread, which owns the controls. A window closed while a
        /// send runs can no longer be invoked; the send then ends without showing its result.
        /// </summary>
        private void InvokeOnForm(MethodInvoker action)
        {
            try
            {
                Invoke(action);
            }
            catch (InvalidOperationException)
            {
            }
        }

        private void linkLabel_View_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                textBox_Attachment.Text = openFileDialog1.FileName;
            }
        }

        private void linkLabel_AttachmentCancel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            textBox_Attachment.Clear();
        }

        private void timer_Sending_Tick(object sender, EventArgs e)
        {

            // Rewrites the blue sending status each tick while Send runs.
            label_Info.ForeColor = Color.Blue;
            label_Info.Text = "正发送邮件“ "+textBox_Subject.Text+"”";
            if (msgStream != null)
            { 
            
            }
        }
    }
}
