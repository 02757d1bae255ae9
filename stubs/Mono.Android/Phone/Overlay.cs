// The phone's own part (no Android type): something that covers the screen, such as a dialog or a full-screen ad.
namespace Phone
{
    public abstract class Overlay
    {
        // The lines shown on the screen while the overlay is on top.
        public abstract string Text { get; }

        // True: handled (the device then doesn't pass Back to the activity).
        public virtual bool Back()
        {
            return false;
        }

        // True: handled ("ad" for a tap on an ad, "yes"/"no" for a dialog's buttons, or a view's id name).
        public virtual bool Click(string id)
        {
            return false;
        }
    }
}
