// Stand-in for Xamarin.Essentials' Email on Android: hands a mailto: sendto intent with the message to
// the OS, which opens the mail app's composer.
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Content;

namespace Xamarin.Essentials
{
    public class EmailMessage
    {
        public string Subject { get; set; }
        public string Body { get; set; }
        public List<string> To { get; set; }
    }

    public static class Email
    {
        public static Task ComposeAsync(EmailMessage message)
        {
            var intent = new Intent(Intent.ActionSendto, Android.Net.Uri.Parse("mailto:"));
            if (message.Subject != null)
                intent.PutExtra(Intent.ExtraSubject, message.Subject);
            if (message.Body != null)
                intent.PutExtra(Intent.ExtraText, message.Body);
            if (message.To != null && message.To.Count > 0)
                intent.PutExtra(Intent.ExtraEmail, message.To.ToArray());
            Android.App.Application.Context.StartActivity(intent);
            return Task.CompletedTask;
        }
    }
}
