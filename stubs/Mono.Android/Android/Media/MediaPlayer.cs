// Stands in for Android.Media.MediaPlayer and RingtoneManager: playing shows the raw resource's name on the screen.
namespace Android.Media
{
    public class MediaPlayer : Java.Lang.Object
    {
        private readonly string name;

        private MediaPlayer(string name)
        {
            this.name = name;
        }

        public static MediaPlayer Create(Android.Content.Context context, int resid)
        {
            context.Resources.File(resid);
            return new MediaPlayer(context.Resources.GetResourceEntryName(resid));
        }

        public bool IsPlaying { get; private set; }

        public void Start()
        {
            if (!IsPlaying)
            {
                IsPlaying = true;
                Phone.Device.Current.Event("sound: " + name);
                Phone.Device.Current.Post(() => IsPlaying = false);
            }
        }

        public void Stop()
        {
            IsPlaying = false;
        }

        public void Reset()
        {
            IsPlaying = false;
        }

        /// <summary>
        /// Release only clears IsPlaying here, so Start still works afterwards, whereas an Android
        /// player can't be used again once released.
        /// </summary>
        public void Release()
        {
            IsPlaying = false;
        }
    }

    public enum RingtoneType
    {
        Notification = 2,
    }

    public static class RingtoneManager
    {
        public static Android.Net.Uri GetDefaultUri(RingtoneType type)
        {
            return Android.Net.Uri.Parse("content://settings/system/" + type.ToString().ToLowerInvariant() + "_sound");
        }
    }
}
