// Stands in for AndroidX.Fragment.App.FragmentManager: the attached fragments of an activity in the order added, moved with its lifecycle and kept across rotation.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;

namespace AndroidX.Fragment.App
{
    public class FragmentManager : Java.Lang.Object
    {
        private readonly FragmentActivity host;
        private readonly List<Fragment> fragments = new List<Fragment>();
        private readonly List<Fragment> restored = new List<Fragment>();

        internal FragmentManager(FragmentActivity host)
        {
            this.host = host;
        }

        public IList<Fragment> Fragments
        {
            get { return fragments.ToList(); }
        }

        // Adds a fragment and moves it up to the activity's state (view made in the container, if any).
        internal void Add(Fragment f, string tag, Android.Views.ViewGroup container)
        {
            f.Tag = tag;
            if (!restored.Remove(f))
            {
                fragments.Add(f);
                f.PerformCreate(host, this);
            }
            MoveUp(f, container);
        }

        internal void MoveUp(Fragment f, Android.Views.ViewGroup container)
        {
            if (f.stage < Fragment.Stage.ViewCreated)
            {
                f.PerformCreateView(container);
            }
            var s = host.stage;
            if (f.stage < Fragment.Stage.Started && (s == Android.App.Activity.Stage.Started || s == Android.App.Activity.Stage.Resumed || s == Android.App.Activity.Stage.Paused))
            {
                f.PerformStart();
            }
            if (f.stage == Fragment.Stage.Started && s == Android.App.Activity.Stage.Resumed && f.maxResumed)
            {
                f.PerformResume();
            }
        }

        internal void Remove(Fragment f)
        {
            if (!fragments.Remove(f))
            {
                return;
            }
            if (f.stage == Fragment.Stage.Resumed) f.PerformPause();
            if (f.stage == Fragment.Stage.Started) f.PerformStop();
            f.PerformDestroy();
        }

        internal Fragment Restored(string pagerKey)
        {
            return restored.FirstOrDefault(f => f.pagerKey == pagerKey);
        }

        internal void DispatchStart()
        {
            foreach (var f in fragments.ToList())
            {
                if (f.stage == Fragment.Stage.ViewCreated && !restored.Contains(f)) f.PerformStart();
            }
        }

        internal void DispatchResume()
        {
            foreach (var f in fragments.ToList())
            {
                if (f.stage == Fragment.Stage.Started && f.maxResumed && !restored.Contains(f)) f.PerformResume();
            }
        }

        internal void DispatchPause()
        {
            foreach (var f in fragments.ToList())
            {
                if (f.stage == Fragment.Stage.Resumed) f.PerformPause();
            }
        }

        internal void DispatchStop()
        {
            foreach (var f in fragments.ToList())
            {
                if (f.stage == Fragment.Stage.Started) f.PerformStop();
            }
        }

        internal void DispatchDestroy()
        {
            foreach (var f in fragments.ToList())
            {
                f.PerformDestroy();
            }
            fragments.Clear();
            restored.Clear();
        }

        // Each fragment's class, tag, arguments and saved bundle, in order.
        internal Bundle Save()
        {
            var b = new Bundle();
            int i = 0;
            foreach (var f in fragments)
            {
                var r = new Bundle();
                r.PutRaw("type", f.GetType());
                r.PutString("tag", f.Tag);
                r.PutString("pagerKey", f.pagerKey);
                r.PutBundle("arguments", f.Arguments);
                r.PutBundle("state", f.stage == Fragment.Stage.Created && f.savedState != null ? f.savedState : f.PerformSave());
                r.PutBoolean("shown", f is DialogFragment && ((DialogFragment)f).showing);
                b.PutBundle((i++).ToString(), r);
            }
            return b;
        }

        // Makes the fragments again from a saved state: each through its empty constructor, then OnCreate with its bundle.
        internal void Restore(Bundle b)
        {
            for (int i = 0; b.ContainsKey(i.ToString()); i++)
            {
                var r = b.GetBundle(i.ToString());
                var f = (Fragment)Activator.CreateInstance((Type)r.GetRaw("type"));
                f.Tag = r.GetString("tag");
                f.pagerKey = r.GetString("pagerKey");
                f.Arguments = r.GetBundle("arguments");
                f.savedState = r.GetBundle("state");
                fragments.Add(f);
                f.PerformCreate(host, this);
                var d = f as DialogFragment;
                if (d != null && r.GetBoolean("shown"))
                {
                    Phone.Device.Current.Post(() => d.ShowRestored());
                }
                else if (f.pagerKey != null)
                {
                    restored.Add(f);
                }
                else
                {
                    MoveUp(f, null);
                }
            }
        }
    }
}
