/*
 * Boots the system and then runs the desktop. BeforeRun selects the VMware SVGA driver and a
 * screen mode, then shows boot progress at 50 and 100 percent and starts the mouse. It shows the
 * login screen until Kernel.loop becomes false, then draws the desktop once. Run then redraws the
 * desktop, handles clicks and draws the mouse each time it is called.
 */
namespace RevoluionOS {
    using Cosmos.Core;

    using System;

    using RevoluionOS.Core.Resolution.Driver;
    using RevoluionOS.Core.Resolution;

    using RevoluionOS.Core.Boot;

    using RevoluionOS.Core.Desktop;

    public class Kernel: Cosmos.System.Kernel {

        public static bool loop = true;

        #region Revolution Console

        protected override void BeforeRun() {
            Console.WriteLine("Booting RevolutionOS...");
            Console.WriteLine("Starting Screen...");

            Screen.SetDriver(Screen.Driver.VMWareSVGA);
            Screen.SetMode(Screen.Resolutions.Resolution3_800);

            Core.Boot.Boot.Draw();
            Core.Boot.Boot.percentage = 50;
            Screen.Update();
            Core.Boot.Boot.Text = "Starting mouse";
            Core.Boot.Boot.Draw();
            Mouse.Start();

            Core.Boot.Boot.percentage = 100;
            Screen.Update();
            Core.Boot.Boot.Text = "Starting Login screen";
            Core.Boot.Boot.Draw();
            Screen.Update();

            // The do-while shows the login screen at least once and exits only when the public
            // static loop field is false.
            do
            {
                Core.Login.Screen.Login();
                Mouse.Draw();
                Screen.Update();
            }
            while (loop);

            Core.Desktop.Desktop.Loading();
        }
        #endregion

        #region Desktop Code
        /// <summary>
        /// The desktop is drawn first so the mouse lands on top, and Screen.Update comes last to
        /// show the finished frame.
        /// </summary>
        protected override void Run() {
            Core.Desktop.Desktop.Loading();
            Mouse.Clicks();
            Mouse.Draw();

            Screen.Update();
        }
        #endregion
    }
}
