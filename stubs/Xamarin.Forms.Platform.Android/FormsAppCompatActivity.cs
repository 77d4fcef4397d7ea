// Stand-in for Xamarin.Forms' Android activity (FormsAppCompatActivity): hosts the app and hands it the lifecycle and back key.
using System;
using Android.App;

namespace Xamarin.Forms.Platform.Android
{
    public class FormsAppCompatActivity : Activity
    {
        Xamarin.Forms.Application application;
        bool started;

        protected void LoadApplication(Xamarin.Forms.Application application)
        {
            this.application = application ?? throw new ArgumentNullException(nameof(application));
            Xamarin.Forms.Application.SetCurrentApplication(application);
        }

        protected override void OnStart()
        {
            base.OnStart();
            if (!started && application != null)
            {
                started = true;
                application.SendStart();
            }
        }

        /// <summary>
        /// The top modal page, else the main page, gets the back key first (a navigation page pops,
        /// a modal page closes); when none takes it, the activity closes.
        /// </summary>
        public override void OnBackPressed()
        {
            var main = application?.MainPage;
            if (main != null)
            {
                var modals = main.Navigation.ModalStack;
                var top = modals.Count > 0 ? modals[modals.Count - 1] : main;
                if (top.SendBackButtonPressed())
                    return;
            }
            base.OnBackPressed();
        }
    }
}
