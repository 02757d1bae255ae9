/*
 * Runs the app on a simulated phone and checks its rewarded, interstitial and banner ads, the
 * ad-free credits in AdReklama.iNumberKillAd, the daily ad-click flag, store links, the background
 * service and push messages. Each test starts from Telefon.Novyi and drives the phone by drawer
 * rows, clicks, dialogs, menu items, pages and back presses. It then reads the overlays, screen
 * text, notifications, log, preferences and AdReklama's static fields. Restarting with
 * Telefon.Perezapusk checks which of these values are saved rather than held only in memory.
 */
using System;
using System.Linq;
using Android.Content;
using Android.Preferences;
using Android.Widget;
using Examen_C_Free;
using Phone;
using Xunit;

namespace ExamenCFree.Tests
{
    public class AdsServicesTests
    {
        /// <summary>
        /// These are the preferences that the click-flag and token tests write and read directly.
        /// </summary>
        private static ISharedPreferences Nastroiki()
        {
            return PreferenceManager.GetDefaultSharedPreferences(Android.App.Application.Context);
        }

        // What covers the screen now (a dialog or a full-screen ad), or "".
        private static string Sverhu(Device device)
        {
            return device.Overlays.Count == 0 ? "" : device.Overlays.Last().Text;
        }

        /// <summary>
        /// Per the tests below, row 1 opens the reward offer dialog and row 2 the store page of the
        /// paid app.
        /// </summary>
        private static void Drawer(Device device, int row)
        {
            device.Drawer();
            device.ClickItem("mLeftDrawer", row);
        }

        /// <summary>
        /// A fresh phone with storage granted, back on the main menu with nothing on top.
        /// </summary>
        private static Device Telefon_s_Diskom()
        {
            Device device = Telefon.Novyi();
            Telefon.RazreshitDisk(device);
            while (device.Overlays.Count > 0 || !(device.TopActivity is MainActivity))
            {
                device.Back();
            }
            return device;
        }

        [Fact]
        public void RewardedVideoAddsRewardToSavedBalance()
        {
            // The offer shows 3 shows to switch off and a balance of 0 on a new phone.
            var device = Telefon.Novyi();
            Drawer(device, 1);
            Assert.Contains("отключите 3 показов", Sverhu(device));
            Assert.Contains("накопленно 0 баллов", Sverhu(device));

            device.Dialog(true);
            Assert.Contains("Видеореклама", Sverhu(device));
            // Back on the rewarded overlay pays AdServer.RewardAmount through OnUserEarnedReward,
            // so the credits go from 0 to 3.
            device.Back();  // watched to the end
            Assert.Equal(3, AdReklama.iNumberKillAd);

            // After the restart the offer shows 3 points, so the reward was saved and not just
            // held in memory.
            device = Telefon.Perezapusk(device);
            Drawer(device, 1);
            Assert.Contains("накопленно 3 баллов", Sverhu(device));
            // Declining the offer closes it with a toast and leaves nothing on top.
            device.Dialog(false);
            Assert.Contains("toast: щастье было так близко", device.Screen());
            Assert.Empty(device.Overlays);
        }

        [Fact]
        public void RewardedVideoNotLoadedShowsToastAndOfferAgain()
        {
            // Going offline before Launch means AdServer drops the rewarded load request and never
            // answers it, so the video is never loaded.
            var device = Telefon.Novyi(false);
            device.Online = false;
            device.Launch();
            Drawer(device, 1);

            device.Dialog(true);
            // Accepting an unloaded video gives a toast, and the offer dialog stays on top.
            Assert.Contains("toast: Видео еще не загрузилось", device.Screen());
            Assert.Contains("Супер предложение!!!", Sverhu(device));
            Assert.Equal(0, AdReklama.iNumberKillAd);
        }

        [Fact]
        public void BannersInContainersAndAdsOnExamTurns()
        {
            var device = Telefon_s_Diskom();
            // AdView shows this line only after its load answer arrived, so the main menu's banner
            // loaded.
            Assert.Contains("AdView \"Реклама: баннер", device.Screen());

            device.Click("ButtonEkzanen");
            Assert.IsType<Main_Ekzamen>(device.TopActivity);
            Assert.Contains("Реклама на весь экран", Sverhu(device));
            device.Back();
            // Once the interstitial is closed, the exam screen's banner sits in its linearl
            // container.
            Assert.Contains("linearl LinearLayout\n  AdView \"Реклама: баннер", device.Screen());

            // The exam's fourth turn (the opening counts as the second) shows the rewarded ad.
            device.Menu("action_new_bilet");
            // The first new ticket is the third turn and still gets the interstitial.
            Assert.Contains("Реклама на весь экран", Sverhu(device));
            device.Back();
            device.Menu("action_new_bilet");
            Assert.Contains("Видеореклама", Sverhu(device));
        }

        [Fact]
        public void InterstitialTapSetsFiveAndExamTurnsUseCredits()
        {
            var device = Telefon_s_Diskom();
            device.Click("ButtonEkzanen");
            Assert.Contains("Реклама на весь экран", Sverhu(device));

            // A click on the interstitial reports OnAdLeftApplication, after which the app gives 5
            // credits and sets the click flag.
            device.Click("ad");
            Assert.Equal(5, AdReklama.iNumberKillAd);
            Assert.True(AdReklama.isClik);
            device.Back();

            // Each new ticket uses one credit instead of showing an ad.
            device.Menu("action_new_bilet");
            device.Menu("action_new_bilet");
            Assert.Empty(device.Overlays);
            // Two tickets each use one credit: 5 - 2 = 3.
            Assert.Equal(3, AdReklama.iNumberKillAd);

            // Both the credits and the click flag survive a restart.
            device = Telefon.Perezapusk(device);
            Assert.Equal(3, AdReklama.iNumberKillAd);
            Assert.True(AdReklama.isClik);
        }

        [Fact]
        public void MarathonUsesCreditsOnlyOnAdPagesThenShowsAds()
        {
            var device = Telefon_s_Diskom();
            Drawer(device, 1);
            device.Dialog(true);
            device.Back();  // the reward: 3 credits
            device.Click("ButtonMarafon");
            device.Click("btn_dial_marafon_Start");

            // Pages 6, 10 and 16 are ad pages (index ending in 5 or 9); the others use nothing.
            int[] stranicy = { 5, 6, 7, 10, 16 };
            // Starting from 3 credits, page 5 uses none (3), page 6 one (2), page 7 none (2), page
            // 10 one (1) and page 16 one (0).
            int[] ostalos = { 3, 2, 2, 1, 0 };
            for (int i = 0; i < stranicy.Length; i++)
            {
                device.Page(stranicy[i]);
                Assert.Empty(device.Overlays);
                Assert.Equal(ostalos[i], AdReklama.iNumberKillAd);
            }

            // With no credits left, page 20 shows the rewarded ad and page 26 the interstitial.
            device.Page(20);
            Assert.Contains("Видеореклама", Sverhu(device));
            device.Back();
            // Back on the video pays 3 credits again.
            Assert.Equal(3, AdReklama.iNumberKillAd);
            // Page 26 spends one of those credits instead of showing the interstitial: 3 to 2.
            device.Page(26);
            Assert.Empty(device.Overlays);
            Assert.Equal(2, AdReklama.iNumberKillAd);
        }

        [Theory]
        [InlineData(false, true)]
        [InlineData(true, false)]
        public void AdClickFlagResetOnAnotherDay(bool drugoiDen, bool ozhidaem)
        {
            var device = Telefon.Novyi();
            // The date is written in the current culture's short "d" format, one day back in the
            // other-day case.
            string den = DateTime.Today.ToString("d");
            if (drugoiDen)
            {
                den = DateTime.Today.AddDays(-1).ToString("d");
            }
            Nastroiki().Edit().PutBoolean("adClik", true).PutString("adDate", den).Commit();

            device = Telefon.Perezapusk(device);
            Assert.Equal(ozhidaem, AdReklama.isClik);
            // The default is the opposite of the expected value, so this passes only if the key is
            // really stored with that value.
            Assert.Equal(ozhidaem, Nastroiki().GetBoolean("adClik", !ozhidaem));
        }

        [Fact]
        public void PurchaseOpensStorePageOfPaidApp()
        {
            var device = Telefon.Novyi();
            Drawer(device, 2);
            // Drawer row 2 opens the store page of the paid app, not this one.
            Assert.Contains("Store: market://details?id=com.example.app.Examen_C (another app)", device.Screen());
        }

        [Fact]
        public void BonusListsSevenAppsAndOpensTheirStorePage()
        {
            var device = Telefon.Novyi();
            device.Start("Bonus_Activity");
            var bonus = Assert.IsType<Bonus_Activity>(device.TopActivity);
            Assert.Equal(7, bonus.FindViewById<ListView>(Resource.Id.lvlistBonus).Adapter.Count);

            // Row index 6 is the seventh and last app in the list.
            device.ClickItem("lvlistBonus", 6);
            Assert.Contains("URI opened: market://details?id=com.example.app.Examen_BCDE", device.Screen());
        }

        [Fact]
        public void ServicePostsNotificationBindsAndOpensStartScreen()
        {
            var device = Telefon.Novyi(false);
            var servis = device.StartService("ServiceRUN");
            // Starting the service posts exactly one notification.
            Assert.Equal("Уведомление", device.Notifications.Single().Title);

            var binder = Assert.IsType<TimestampBinder>(device.Bind("ServiceRUN"));
            // Binding returns a binder that leads back to the very service instance that was
            // started.
            Assert.Same(servis, binder.Service);

            // The notification's intent carries StartServise set to "1", and tapping it opens the
            // start screen.
            Assert.Equal("1", Telefon.IntentUvedomleniya(device).GetStringExtra("StartServise"));
            device.TapNotification();
            // The start screen ran and left the main menu alone on the stack.
            Assert.IsType<MainActivity>(Assert.Single(device.Activities));
        }

        [Fact]
        public void PushTokenSavedBecomesUserIdAndMessageNotifies()
        {
            var device = Telefon.Novyi();
            device.NewToken("token-42");
            // OnNewToken stores the token under the "Token" preference key.
            Assert.Equal("token-42", Nastroiki().GetString("Token", null));

            device.Push("Новые билеты");
            var uvedomlenie = device.Notifications.Last();
            Assert.Equal("FCM Message", uvedomlenie.Title);
            Assert.Equal("Новые билеты", uvedomlenie.Text);
            // A message with a data payload only shows nothing and breaks nothing.
            device.Push(null);
            // The last notification is still the same object, so nothing new was posted.
            Assert.Same(uvedomlenie, device.Notifications.Last());

            // Telefon.Zhurnal returns the log written while the notification tap runs.
            string log = Telefon.Zhurnal(device.TapNotification);
            // The start screen opened a second main menu, which sends the token as the user id.
            Assert.Equal(2, device.Activities.OfType<MainActivity>().Count());
            // This line is the one FirebaseAnalytics.SetUserId writes, so the stored token became
            // the user id.
            Assert.Contains("I/FirebaseAnalytics: Пользователь: token-42", log);
        }
    }
}
