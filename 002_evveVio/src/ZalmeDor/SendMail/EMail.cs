using System;

namespace ZalmeDor.SendMail
{
    /// <summary>
    /// Sends feedback mail over SMTP on port 25 through a fixed host and a fixed sender address.
    /// Only the first SendMail overload sets the IsSendOK flag.
    /// </summary>
    public static class EMail
    {

        private static bool m_isOK = false;

        public static string SendMail(string to, string from, string subject, string message)
        {

            // The flag is cleared before the attempt, so it reads true only after Send has
            // returned without an exception.
            m_isOK = false;
            // kreiranje na mail klient objekt
            System.Net.Mail.SmtpClient mailClient = new System.Net.Mail.SmtpClient();
            // create0iranje na message objekta
            System.Net.Mail.MailMessage mailMessage = new System.Net.Mail.MailMessage();
            try
            {
                //poraka
                string sMessage = string.Format("Испраќач: {0}\nПорака: {1}", from, message);
                //All: dodavanje na da-kje-se-prati
                mailMessage.To.Add(new System.Net.Mail.MailAddress(to));
                //Subjekt
                mailMessage.Subject = subject;
                //Temio
                mailMessage.Body = sMessage;
                //host so kojsto se prakja mailot
                mailClient.Host = "mail.mailhost.example";
                mailClient.Port = 25; //porta 25 e fakticki SMTP protokol ai e standard za ispraknje na posta
                //od
                mailMessage.From = new System.Net.Mail.MailAddress("feedback@mailhost.example");
                //isprati ja poraka
                mailClient.Send(mailMessage);
                m_isOK = true;
            }
            catch (System.Net.Mail.SmtpException e)
            {
                // Only SmtpException is caught. A malformed address makes the MailAddress
                // constructor throw FormatException, which reaches the caller.
                return ("Пораката не е испратена!" + e.Message);
            }

            return ("Пораката е успешно испратена!");
        }

        /// <summary>
        /// Opens the mail form without blocking. Any failure while creating or showing it is
        /// swallowed.
        /// </summary>
        public static void SendMail()
        {
            try
            {
                FrmSendMail FormSendMail = new FrmSendMail();
                FormSendMail.Show();
            }
            catch { }
        }

        public static bool IsSendOK
        {
            get { return m_isOK; }
            set { m_isOK = value; }
        }

        /// <summary>
        /// Splits the cc and bcc lists on ';' and adds each non-empty piece to the message. A
        /// null cc or bcc throws before the try block.
        /// </summary>
        public static string SendMail(string to, string cc, string bcc, string subj, string msg)
        {
            //Network Objekt
            System.Net.Mail.SmtpClient mySmtpClient = new System.Net.Mail.SmtpClient();
            //Obektot za poraka
            System.Net.Mail.MailMessage myMail = new System.Net.Mail.MailMessage();
            //Parsiranje na CC
            string[] sCCArray = cc.Split(';');
            //Parsiranje na BCC
            string[] sBCCArray = bcc.Split(';');
            try
            {

                myMail.To.Add(new System.Net.Mail.MailAddress(to));

                foreach (string sCC in sCCArray)
                {
                    if (sCC.Trim().Length > 0)
                        myMail.CC.Add(new System.Net.Mail.MailAddress(sCC.Trim()));
                }

                foreach (string sBCC in sBCCArray)
                {
                    if (sBCC.Trim().Length > 0)
                        myMail.Bcc.Add(new System.Net.Mail.MailAddress(sBCC.Trim()));
                }

                myMail.Subject = subj;

                myMail.Body = msg;

                //host so kojsto se prakja mailot

                mySmtpClient.Host = "mail.mailhost.example";

                mySmtpClient.Port = 25; //porta 25 e fakticki SMTP protokol ai e standard za ispraknje na posta
                
                myMail.From = new System.Net.Mail.MailAddress("feedback@mailhost.example");

                mySmtpClient.Send(myMail);
                
                return ("Mail was send");
                
            }

            catch (System.Net.Mail.SmtpException ex)
            {
                return ("Mail send failed with message: " + ex.Message);
            }
        }
    }
}
