/*
 * Wraps one SmtpClient configured from host, port and optional login, and sends plain text alerts
 * through it, turning any send failure into one exception whose message carries the cause.
 */
using System;
using System.Net.Mail;
using System.Net;

namespace FenneLor
{
    public class SendMail
    {
        SmtpClient smtpClient;
        public SendMail(string host, string port, string username, string password)
        {
            int portNr = 0;
            // A port that does not parse leaves portNr at 0.
            int.TryParse(port, out portNr);
            
            this.smtpClient = new SmtpClient(host,portNr);
            smtpClient.UseDefaultCredentials = false;

            // Credentials are set only when both username and password are non-empty; otherwise
            // the client sends without authentication.
            if (username != String.Empty && password != String.Empty)
            {
                smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network;
                smtpClient.Credentials = new NetworkCredential(username, password);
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
                string errorMessage = "The alert could not be sent: " + ex.Message;

                // The inner message is appended on a new line so the underlying cause is not lost.
                if (ex.InnerException != null)
                    errorMessage += "\r\n" + ex.InnerException.Message;

                throw new Exception(errorMessage);
            }
        }
    }
}
