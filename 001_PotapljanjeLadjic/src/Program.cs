using System;
using System.Windows.Forms;

namespace PotapljanjeLadjic {
    /// <summary>
    /// Main aplikacija.
    /// </summary>
    static class Program {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main() {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Runs the message loop until the game form is closed, including when the player
            // chooses No after a game.
            Application.Run(new frmPotapljanjeLadjic());
        }
    }
}
