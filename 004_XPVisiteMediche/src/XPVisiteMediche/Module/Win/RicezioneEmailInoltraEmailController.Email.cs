using MailBee;
using MailBee.Pop3Mail;

namespace XPVisiteMediche.Module.Win
{
    public partial class RicezioneEmailInoltraEmailController
    {
        /// <summary>A new POP3 session on the port of the current message's login (0: the default), logged on; on failure the session is closed.</summary>
        void ConnectToServer(string server, string user, string pwd)
        {
            if (pop != null) pop.Dispose();
            pop = new Pop3();
            try {
                pop.Connect(server, ((RicezioneEmail)View.CurrentObject).Porta);
                pop.Login(user, pwd);
            }
            catch (MailBeeException ex) {
                messaggioErrore = ex.Message;
                if (pop.IsConnected) pop.Disconnect();
            }
        }
    }
}
