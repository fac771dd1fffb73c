/*
 * Starts the app: it compares the value read from setup.ini beside the executable with the text a
 * remote page returns, offers to quit when they differ, and runs the main form only after the
 * login dialog returns OK.
 */
using System;
using System.Windows.Forms;

using TaoMobile.Service;

namespace TaoMobile
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            /// 检测版本
            String strResult = String.Empty;
            String strMessage = String.Empty;
            String version = FileService.ProfileReadValue("系统版本", "version", Application.StartupPath +"\\setup.ini");
            String url = "http://www.update.example/taomobileversion.jsp";
            // The prompt appears only if the request succeeds, its message is not the
            // connection-failure text, and the reply differs exactly from the stored version;
            // otherwise startup goes straight to login.
            if (HttpService.Get(url, out strResult, out strMessage))
            {
                if (!"无法连接到远程服务器".Equals(strMessage))
                {
                    if (!strResult.Equals(version))
                    {
                        if (MessageBox.Show("此软件已经有最新版本了，请访问http://www.update.example下载最新版本。\r\n点‘否’继续使用现有版本！！", "升级提醒", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        {
                            return;
                        }
                    }
                }
            }
            
            /// 启动登录窗口
            LoginFrm login = new LoginFrm();
            if (login.ShowDialog() == DialogResult.OK)
            {
                Application.Run(new Form1());
            }
        }
    }
}
