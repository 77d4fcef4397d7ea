// Stand-in for the popup library's PopupNavigation: a stack of popups shown above the current page,
// the last one on top.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;

namespace Rg.Plugins.Popup.Services
{
    public class PopupNavigation
    {
        public static PopupNavigation Instance { get; } = new PopupNavigation();

        readonly List<PopupPage> stack = new List<PopupPage>();

        /// <summary>The popups shown now, bottom first; the last one is on top.</summary>
        public IReadOnlyList<PopupPage> PopupStack
        {
            get { lock (stack) return stack.ToArray(); }
        }

        /// <summary>
        /// Puts the page on top at once, then, on the UI thread, hangs it under the application so
        /// that it finds the app's resources, tells it that it appears and animates it in.
        /// </summary>
        public Task PushAsync(PopupPage page, bool animate = true)
        {
            lock (stack) stack.Add(page);
            return Device.InvokeOnMainThreadAsync(async () =>
            {
                page.Parent = Application.Current;
                page.SendAppearing();
                if (animate && page.Animation != null)
                    await page.Animation.Appearing(page);
            });
        }

        /// <summary>
        /// Takes the top page off at once, then, on the UI thread, animates it out and tells it that
        /// it disappears.
        /// </summary>
        public Task PopAsync(bool animate = true)
        {
            PopupPage page;
            lock (stack)
            {
                if (stack.Count == 0)
                    throw new InvalidOperationException("No popup is shown.");
                page = stack[stack.Count - 1];
                stack.RemoveAt(stack.Count - 1);
            }
            return Device.InvokeOnMainThreadAsync(async () =>
            {
                if (animate && page.Animation != null)
                    await page.Animation.Disappearing(page);
                page.SendDisappearing();
                page.Parent = null;
            });
        }
    }
}
