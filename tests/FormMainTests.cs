/*
 * Drives FormMain through its private fields, read by reflection, and checks what reaches a local
 * SMTP endpoint. Each test gets a freshly shown form with recipient, subject and body filled in.
 * The sending tests click Send, wait for the form's sending thread while pumping window messages,
 * and then read the outcome from the info label and the received mail. One test runs the program's
 * entry point on its own thread. Another keeps a send in flight with a listener that never
 * answers.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MimeKit;
using netDumbster.smtp;
using Xunit;

namespace SendMail.Tests
{
    // One class: the tests share the SMTP port of App.config, so xunit runs them one after another.
    public class FormMainTests : IDisposable
    {
        /// <summary>
        /// The listeners here bind this port, and the form sends to the server App.config names, so
        /// the two must agree.
        /// </summary>
        private const int Port = 2526;
        private readonly FormMain form = new FormMain();

        /// <summary>
        /// Showing the form creates its window handle, which the send thread needs in order to pass
        /// progress back to the form's thread.
        /// </summary>
        public FormMainTests()
        {
            form.Show();
            Control<TextBox>("textBox_To").Text = "to@mail.example";
            Control<TextBox>("textBox_Subject").Text = "测试邮件";
            Control<RichTextBox>("richTextBox_MessageBody").Text = "你好 body";
        }

        public void Dispose()
        {
            form.Close();
        }

        /// <summary>
        /// Reads a private instance field of FormMain by name; a misspelt name makes GetField
        /// return null and the call throw.
        /// </summary>
        private T Control<T>(string name)
        {
            return (T)typeof(FormMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        private string Info
        {
            get { return Control<Label>("label_Info").Text; }
        }

        private void ClickSend()
        {
            Control<Button>("button_Send").PerformClick();
        }

        // The send thread shows its progress through the form's thread, so this thread pumps
        // messages while it waits.
        private void JoinSend()
        {
            Thread sending = Control<Thread>("threadSending");
            // At most 3000 joins of 10 ms each, about 30 seconds, with messages pumped between
            // them; the assert fails if the thread is still running after that.
            for (int i = 0; i < 3000 && !sending.Join(10); i++)
            {
                Application.DoEvents();
            }
            Assert.False(sending.IsAlive);
        }

        [Fact]
        public void Start_OpensTheSendMailWindow()
        {
            form.Close();
            // Main gets its own thread and message loop, so its window is separate from this
            // test's form, which is closed first.
            Thread main = new Thread(() => typeof(FormMain).Assembly.EntryPoint.Invoke(null, null));
            main.Start();
            Form opened = null;
            // Polls up to 100 times at 100 ms, about 10 seconds, for the new window to show up in
            // OpenForms.
            for (int i = 0; i < 100 && opened == null; i++)
            {
                Thread.Sleep(100);
                opened = Application.OpenForms.OfType<FormMain>().FirstOrDefault();
            }
            Assert.NotNull(opened);
            Assert.Equal("Send Mail ", opened.Text);
            // The window must be closed on its own thread; closing it ends Application.Run so Main
            // returns, which the Join confirms.
            opened.Invoke(new Action(opened.Close));
            Assert.True(main.Join(TimeSpan.FromSeconds(10)));
        }

        [Fact]
        public void Send_DeliversTheMailWithItsAttachment()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "attached text");
            Control<TextBox>("textBox_Attachment").Text = file;
            Label info = Control<Label>("label_Info");
            bool offThread = false;
            // With the handle created, InvokeRequired is true only for a label update made from
            // another thread.
            info.TextChanged += delegate { offThread |= info.InvokeRequired; };
            using (SimpleSmtpServer server = SimpleSmtpServer.Start(Port))
            {
                ClickSend();
                JoinSend();

                Assert.False(offThread);
                Assert.Equal("已将邮件“ 测试邮件 ”  发送至：to@mail.example", Info);
                Assert.Equal(1, server.ReceivedEmailCount);
                // The server keeps the raw message text, which MimeKit parses back into headers
                // and parts.
                MimeMessage mail = MimeMessage.Load(new MemoryStream(Encoding.UTF8.GetBytes(server.ReceivedEmail[0].Data)));
                Assert.Equal("sender@mail.example", mail.From.Mailboxes.Single().Address);
                Assert.Equal("to@mail.example", mail.To.Mailboxes.Single().Address);
                Assert.Equal("测试邮件", mail.Subject);
                TextPart html = mail.BodyParts.OfType<TextPart>().First(part => part.IsHtml);
                // Send takes this charset from HTMLBodyPart.Charset and uses it for both body and
                // subject encoding.
                Assert.Equal("gb2312", html.ContentType.Charset);
                Assert.Equal("<html><body>你好 body</body></html>", html.Text.TrimEnd());
                MimePart attachment = (MimePart)mail.Attachments.Single();
                Assert.Equal(Path.GetFileName(file), attachment.FileName);
                MemoryStream content = new MemoryStream();
                // DecodeTo undoes the transfer encoding, so the bytes can be compared with what
                // was written.
                attachment.Content.DecodeTo(content);
                Assert.Equal("attached text", Encoding.UTF8.GetString(content.ToArray()));
            }
            File.Delete(file);
        }

        [Fact]
        public void Send_WithAMissingAttachment_SendsNothing()
        {
            // No file exists at this path, and the server must then receive nothing at all.
            Control<TextBox>("textBox_Attachment").Text = Path.Combine(Path.GetTempPath(), "no-such-attachment.txt");
            using (SimpleSmtpServer server = SimpleSmtpServer.Start(Port))
            {
                ClickSend();
                JoinSend();

                Assert.Equal("添加的附件不存在，发送失败！", Info);
                Assert.Equal(0, server.ReceivedEmailCount);
            }
        }

        [Fact]
        public void Send_WhileSending_RefusesASecondSend_ThenReportsTheFailure()
        {
            // Accepts the connection but never answers, so the first send blocks waiting for the
            // server and stays in flight.
            TcpListener listener = new TcpListener(IPAddress.Loopback, Port);
            listener.Start();
            ClickSend();
            // Pumps messages until the send thread has connected, so the second click lands
            // mid-send.
            while (!listener.Pending())
            {
                Application.DoEvents();
            }
            TcpClient silent = listener.AcceptTcpClient();
            Thread first = Control<Thread>("threadSending");

            ClickSend();
            Assert.Equal("目前正有一邮件发送中", Info);
            // The same object shows that the refused click started no new thread.
            Assert.Same(first, Control<Thread>("threadSending"));

            // Dropping the connection makes the blocked send fail, and the form reports that
            // failure.
            silent.Close();
            listener.Stop();
            JoinSend();
            Assert.StartsWith("发送邮件“ 测试邮件” 失败:\n", Info);
            // The account comes from the settings, which the tests' App.config sets.
            CDO.Message failed = Control<CDO.Message>("oMsg");
            Assert.Equal("tester", failed.Configuration.Fields["http://schemas.microsoft.com/cdo/configuration/sendusername"].Value);
            Assert.Equal("test-password", failed.Configuration.Fields["http://schemas.microsoft.com/cdo/configuration/sendpassword"].Value);
        }

        [Fact]
        public void Cancel_ClearsTheAttachment()
        {
            TextBox attachment = Control<TextBox>("textBox_Attachment");
            attachment.Text = "/tmp/file.txt";
            LinkLabel cancel = Control<LinkLabel>("linkLabel_AttachmentCancel");
            // LinkLabel has no public way to raise a click, so the protected OnLinkClicked is
            // called with the first link, which raises LinkClicked as a user click would.
            typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(cancel, new object[] { new LinkLabelLinkClickedEventArgs(cancel.Links[0]) });

            Assert.Equal("", attachment.Text);
        }
    }
}
