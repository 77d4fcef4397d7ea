// Stand-in for Plugin.Share's Android share: hands a send intent to the OS, which shows the share sheet.
using System.Threading.Tasks;
using Android.Content;
using Plugin.Share.Abstractions;

namespace Plugin.Share
{
    public class ShareImplementation
    {
        /// <summary>
        /// The text and the link go out as one text, the link after the text; the title names the
        /// sheet and is the subject for the apps that take one.
        /// </summary>
        public Task Share(ShareMessage message)
        {
            var text = string.IsNullOrEmpty(message.Url) ? message.Text
                : string.IsNullOrEmpty(message.Text) ? message.Url
                : message.Text + " " + message.Url;
            var intent = new Intent(Intent.ActionSend);
            intent.PutExtra(Intent.ExtraText, text);
            if (!string.IsNullOrEmpty(message.Title))
            {
                intent.PutExtra(Intent.ExtraTitle, message.Title);
                intent.PutExtra(Intent.ExtraSubject, message.Title);
            }
            Android.App.Application.Context.StartActivity(intent);
            return Task.CompletedTask;
        }
    }
}
