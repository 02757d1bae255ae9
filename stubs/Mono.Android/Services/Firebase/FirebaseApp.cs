// Stand-in for Firebase.FirebaseApp and FirebaseOptions: plain service stand-in, nothing is sent anywhere.
using System.Collections.Generic;
using Android.Content;

namespace Firebase
{
    /// <summary>
    /// Apps are kept per current phone device, and the table empties when Phone.Device.Current
    /// changes. InitializeApp(Context) builds options with the package name as the application id,
    /// where the real SDK reads them from the app's resources. SetApiKey ignores its argument, so
    /// no key is kept. Only the default name can be created.
    /// </summary>
    public class FirebaseApp : Java.Lang.Object
    {
        public const string DefaultAppName = "[DEFAULT]";

        // The apps of the phone's process: a newly installed device starts without any.
        private static readonly Dictionary<string, FirebaseApp> apps = new Dictionary<string, FirebaseApp>();
        private static Phone.Device appsDevice;

        private FirebaseApp(string name, FirebaseOptions options)
        {
            Name = name;
            Options = options;
        }

        public string Name { get; private set; }
        public FirebaseOptions Options { get; private set; }

        private static Dictionary<string, FirebaseApp> Apps
        {
            get
            {
                if (appsDevice != Phone.Device.Current)
                {
                    apps.Clear();
                    appsDevice = Phone.Device.Current;
                }
                return apps;
            }
        }

        public static FirebaseApp Instance
        {
            get { return GetInstance(DefaultAppName); }
        }

        public static FirebaseApp GetInstance(string name)
        {
            FirebaseApp app;
            if (!Apps.TryGetValue(name, out app))
            {
                throw new Java.Lang.IllegalStateException("FirebaseApp с именем " + name + " не создан. Сначала вызовите FirebaseApp.InitializeApp(Context).");
            }
            return app;
        }

        /// <summary>
        /// Gives the default app, made with the options of the app's package when there is none yet.
        /// </summary>
        public static FirebaseApp InitializeApp(Context context)
        {
            FirebaseApp app;
            if (Apps.TryGetValue(DefaultAppName, out app))
            {
                return app;
            }
            return InitializeApp(context, new FirebaseOptions.Builder().SetApplicationId(context.PackageName).Build());
        }

        public static FirebaseApp InitializeApp(Context context, FirebaseOptions options)
        {
            if (Apps.ContainsKey(DefaultAppName))
            {
                throw new Java.Lang.IllegalStateException("FirebaseApp с именем " + DefaultAppName + " уже есть!");
            }
            FirebaseApp app = new FirebaseApp(DefaultAppName, options);
            Apps[DefaultAppName] = app;
            Android.Util.Log.Info("FirebaseApp", "Создан FirebaseApp " + DefaultAppName + " для " + options.ApplicationId);
            return app;
        }
    }

    public sealed class FirebaseOptions : Java.Lang.Object
    {
        private FirebaseOptions(Builder builder)
        {
            ApplicationId = builder.applicationId;
            GcmSenderId = builder.gcmSenderId;
        }

        public string ApplicationId { get; private set; }
        public string GcmSenderId { get; private set; }

        public sealed class Builder : Java.Lang.Object
        {
            internal string applicationId;
            internal string gcmSenderId;

            public Builder SetApplicationId(string applicationId)
            {
                this.applicationId = applicationId;
                return this;
            }

            public Builder SetApiKey(string apiKey)
            {
                return this;
            }

            public Builder SetGcmSenderId(string gcmSenderId)
            {
                this.gcmSenderId = gcmSenderId;
                return this;
            }

            public FirebaseOptions Build()
            {
                return new FirebaseOptions(this);
            }
        }
    }
}
