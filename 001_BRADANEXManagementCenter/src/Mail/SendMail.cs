/*
 * Wraps SmtpClient for sending plain-text mail, built from host, port and optional credentials,
 * and turns any send failure into a single-line exception message.
 */
using System;
using System.Net.Mail;
using System.Net;

namespace BRADANEX_Management_Center.Mail
{
    public class SendMail
    {
        SmtpClient smtpClient;

        public SendMail(string host, string port, string username, string password)
        {
            int p = 0;
            // A port that does not parse leaves p at 0.
            int.TryParse(port, out p);
            smtpClient = new SmtpClient(host, p);
            smtpClient.UseDefaultCredentials = false;

            // Credentials are attached only when both the user name and the password are
            // non-empty; otherwise no credentials are sent.
            if (username != string.Empty && password != string.Empty)
            {
                smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
                smtpClient.Credentials = new System.Net.NetworkCredential(username, password);
            }
        }

        public void SendAlert(string to, string from, string subject, string body)
        {
            try
            {
                smtpClient.Send(from, to, subject, body);
            }
            catch (Exception ex)
            {
                // Line breaks are removed and the inner exception's message is appended, so the
                // error fits on one log line.
                string error = "Alert Error: " + ex.Message.ToString().Replace("\r\n", " ");

                if (ex.InnerException != null)
                    error += " - " + ex.InnerException.Message;

                throw new Exception(error);
            }
        }
    }
}
