/*
 * Dialog fragment with two buttons that both open the Marafon activity. Start sends bShowAllTicket
 * true and continue sends false, and each then dismisses the dialog. Before starting, each button
 * reads the four flags from Setting.dat through SaveLoadSetting, turns them into booleans and
 * passes them as intent extras. ZvukPoehal reads the same file again and plays the Zvuk_Tik sound
 * only when the first flag is not 1 or the file could not be loaded. The playerAudio field is
 * shared: OnCreateView releases a leftover player, and ZvukPoehal creates or restarts it.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using Android.Content;
using Android.App;

using Android.Media;

namespace Examen_C_Free
{
    public class DialogMarafon : AndroidX.AppCompat.App.AppCompatDialogFragment
    {
        /// <summary>
        /// Null until ZvukPoehal first needs a sound; set back to null in OnCreateView.
        /// </summary>
        Android.Media.MediaPlayer playerAudio;

        public override Android.App.Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            // Dialog is still null while it is being made, so the no-title request goes to the
            // dialog that the base creates, before its content is set.
            Android.App.Dialog dialog = base.OnCreateDialog(savedInstanceState);
            if (dialog != null)
            {
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);//убрать заголовок
            }
            return dialog;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            // attachToRoot is false because the fragment adds the returned view to the container
            // itself.
            View view = inflater.Inflate(Resource.Layout.dialog_marafon, container, false);

            Button buttonStart = view.FindViewById<Button>(Resource.Id.btn_dial_marafon_Start);
            // The activity is started before Dismiss, while the fragment is still attached.
            buttonStart.Click += delegate
            {
                PereitiNaNewMarafon();
                Dismiss();
            };

            Button buttonProdolzit = view.FindViewById<Button>(Resource.Id.btn_dial_marafon_Prodolzit);
            buttonProdolzit.Click += delegate
            {
                PereitiNaNewMarafonProdolzit();
                Dismiss();
            };

            // Stops and frees any player left from an earlier view of this fragment, so a new view
            // starts with no player.
            if (playerAudio != null)
            {
                if (playerAudio.IsPlaying)
                {
                    playerAudio.Stop();
                }
                playerAudio.Dispose();
            }
            playerAudio = null;
            return view;

        }
        /// <summary>
        /// Each flag counts as true only when its value is exactly 1. With no settings file, every
        /// flag is false except audio_SA, which is true. Example: MassSetting {1, 0, 1, 0} gives
        /// play_sound true, top_to_bottom false, left_to_right true and audio_SA false, and
        /// ZvukPoehal then plays nothing. The array needs at least four entries.
        /// </summary>
        private void PereitiNaNewMarafon()
        {
            MassivSetting saveSetting = SaveLoadSetting.LoadBinaryFormate("Setting.dat");
            bool play_sound = false;
            bool left_to_right = false;
            bool top_to_bottom = false;
            bool audio_SA = true;
            if (saveSetting != null)
            {
                if (saveSetting.MassSetting[0] == 1)
                {
                    play_sound = true;
                }
                else
                {
                    play_sound = false;
                }
                if (saveSetting.MassSetting[1] == 1)
                {
                    top_to_bottom = true;
                }
                else
                {
                    top_to_bottom = false;
                }
                if (saveSetting.MassSetting[2] == 1)
                {
                    left_to_right = true;
                }
                else
                {
                    left_to_right = false;
                }
                if (saveSetting.MassSetting[3] == 1)
                {
                    audio_SA = true;
                }
                else
                {
                    audio_SA = false;
                }
            }
            saveSetting = null;

            // ZvukPoehal loads Setting.dat on its own, so the file is read twice per tap.
            ZvukPoehal();

            Intent newActivityScreen;
            newActivityScreen = new Intent(Android.App.Application.Context, typeof(Marafon));
            newActivityScreen.PutExtra("bSettingSound", play_sound);
            // Index 2 (left_to_right) goes out as bSettingAB and index 1 (top_to_bottom) as
            // bSettingAV, so the extras are not in the order of the array.
            newActivityScreen.PutExtra("bSettingAB", left_to_right);
            newActivityScreen.PutExtra("bSettingAV", top_to_bottom);
            newActivityScreen.PutExtra("bSettingSA", audio_SA);
            // True starts the marathon over all tickets; the continue button sends false here and
            // is otherwise the same.
            newActivityScreen.PutExtra("bShowAllTicket", true);
            newActivityScreen.PutExtra("Zagolovok", "МАРАФОН");
            // Started from the fragment with request code 1, so any result comes back through the
            // fragment.
            this.StartActivityForResult(newActivityScreen, 1);
        }

        /// <summary>
        /// Same as PereitiNaNewMarafon except that bShowAllTicket is false; the continue button
        /// uses it.
        /// </summary>
        private void PereitiNaNewMarafonProdolzit()
        {
            MassivSetting saveSetting = SaveLoadSetting.LoadBinaryFormate("Setting.dat");
            bool play_sound = false;
            bool left_to_right = false;
            bool top_to_bottom = false;
            bool audio_SA = true;
            if (saveSetting != null)
            {
                if (saveSetting.MassSetting[0] == 1)
                {
                    play_sound = true;
                }
                else
                {
                    play_sound = false;
                }
                if (saveSetting.MassSetting[1] == 1)
                {
                    top_to_bottom = true;
                }
                else
                {
                    top_to_bottom = false;
                }
                if (saveSetting.MassSetting[2] == 1)
                {
                    left_to_right = true;
                }
                else
                {
                    left_to_right = false;
                }
                if (saveSetting.MassSetting[3] == 1)
                {
                    audio_SA = true;
                }
                else
                {
                    audio_SA = false;
                }
            }
            saveSetting = null;

            ZvukPoehal();

            Intent newActivityScreen;
            newActivityScreen = new Intent(Android.App.Application.Context, typeof(Marafon));
            newActivityScreen.PutExtra("bSettingSound", play_sound);
            newActivityScreen.PutExtra("bSettingAB", left_to_right);
            newActivityScreen.PutExtra("bSettingAV", top_to_bottom);
            newActivityScreen.PutExtra("bSettingSA", audio_SA);
            newActivityScreen.PutExtra("bShowAllTicket", false);
            newActivityScreen.PutExtra("Zagolovok", "МАРАФОН");
            this.StartActivityForResult(newActivityScreen, 1);
        }

        /// <summary>
        /// Plays the tick from the start. The player is made on first use, started if it is idle,
        /// and replaced by a fresh one if it is already playing.
        /// </summary>
        public void ZvukPoehal()
        {
            MassivSetting saveSetting = SaveLoadSetting.LoadBinaryFormate("Setting.dat");
            bool play_sound = false;
            if (saveSetting != null)
            {
                if (saveSetting.MassSetting[0] == 1)
                {
                    play_sound = true;
                }
                else
                {
                    play_sound = false;
                }
            }
            // The tick plays only when play_sound is false, that is, when the first flag is not 1
            // or no settings could be loaded.
            if (!play_sound)
            {
                // Created lazily and kept in the field for later taps.
                if (playerAudio == null)
                {
                    playerAudio = Android.Media.MediaPlayer.Create(Android.App.Application.Context, Resource.Raw.Zvuk_Tik);
                }
                if (playerAudio.IsPlaying)
                {
                    playerAudio.Stop();
                    // After Stop and Reset the old player is released and a new one is created to
                    // restart from the beginning.
                    playerAudio.Reset();
                    playerAudio.Release();
                    playerAudio = Android.Media.MediaPlayer.Create(Android.App.Application.Context, Resource.Raw.Zvuk_Tik);
                    playerAudio.Start();
                }
                else
                {
                    playerAudio.Start();
                }
            }
        }
    }
}
