/*
 * Adds a Tapped event to a Xamarin.Forms Image. It attaches a tap gesture recognizer in the
 * constructor and forwards each recognised tap, with its event args, to subscribers.
 */
using System;
using Xamarin.Forms;

namespace QuareVex.Pages.CustomControls {
    public class TapableImage : Image {
        public TapableImage() {
            var tapGestureRecognizer = new TapGestureRecognizer();
            tapGestureRecognizer.Tapped += TapGestureRecognizerOnTapped;
            GestureRecognizers.Add(tapGestureRecognizer);
        }

        public event TapHandler Tapped;

        private void TapGestureRecognizerOnTapped(object sender, EventArgs eventArgs) {
            OnTapped(eventArgs);
        }

        protected virtual void OnTapped(EventArgs args) {
            // Copies the delegate first, so a subscriber removed after the null check cannot cause
            // a call on null.
            var handler = Tapped;

            if (handler != null)
                handler(this, args);
        }
    }
}
