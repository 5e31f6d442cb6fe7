// Stand-in for the CDO (Collaboration Data Objects) COM library, a Windows COM component that is
// not here: only the members FormMain calls. Send really sends, with System.Net.Mail, to the
// server named in the configuration fields.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Mail;
using System.Text;

namespace CDO
{
    public class Configuration
    {
        private readonly ADODB.Fields fields = new ADODB.Fields();

        public ADODB.Fields Fields
        {
            get { return fields; }
        }
    }

    public class BodyPart
    {
        public string Charset { get; set; }
    }

    public class Message
    {
        private const string Schema = "http://schemas.microsoft.com/cdo/configuration/";
        private readonly List<string> attachments = new List<string>();
        private readonly Configuration configuration = new Configuration();
        private readonly BodyPart bodyPart = new BodyPart();
        private readonly BodyPart htmlBodyPart = new BodyPart();

        public string From { get; set; }
        public string To { get; set; }
        public string Subject { get; set; }
        public string HTMLBody { get; set; }

        public Configuration Configuration
        {
            get { return configuration; }
        }

        public BodyPart BodyPart
        {
            get { return bodyPart; }
        }

        public BodyPart HTMLBodyPart
        {
            get { return htmlBodyPart; }
        }

        public void AddAttachment(string url, string userName, string password)
        {
            attachments.Add(url);
        }

        public ADODB.Stream GetStream()
        {
            return new ADODB.Stream();
        }

        public void Send()
        {
            ADODB.Fields fields = configuration.Fields;
            object port = fields[Schema + "smtpserverport"].Value;
            using (SmtpClient client = new SmtpClient((string)fields[Schema + "smtpserver"].Value,
                port == null ? 25 : Convert.ToInt32(port)))
            using (MailMessage mail = new MailMessage(From, To, Subject, HTMLBody))
            {
                if (Convert.ToInt32(fields[Schema + "smtpauthenticate"].Value) == 1)
                {
                    client.Credentials = new NetworkCredential((string)fields[Schema + "sendusername"].Value,
                        (string)fields[Schema + "sendpassword"].Value);
                }
                mail.IsBodyHtml = true;
                mail.BodyEncoding = Encoding.GetEncoding(htmlBodyPart.Charset);
                mail.SubjectEncoding = mail.BodyEncoding;
                foreach (string file in attachments)
                {
                    // The .NET Framework hands out a Content-ID whenever one is asked for; Mono's stays
                    // empty, and receivers that read it (netDumbster) then drop the mail.
                    mail.Attachments.Add(new Attachment(file) { ContentId = Guid.NewGuid().ToString() });
                }
                client.Send(mail);
            }
        }
    }

    // The class FormMain creates; Message is the type it holds it by.
    public class MessageClass : Message
    {
    }
}
