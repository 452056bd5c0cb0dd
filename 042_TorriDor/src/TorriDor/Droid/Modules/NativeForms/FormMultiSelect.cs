/*
 * Base for selection fields that show a title above their choices. SetTitle shows the field's
 * title, or hides the title view when the title is empty; subclasses call it from their
 * constructor, and SetFocusToAnswer later reads Title. SetFocusToAnswer flashes the title, or the
 * whole view when the title is hidden, in translucent orange.
 */
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using SyveTor.Surveys.Model;
using TorriDor.Droid.Utils.Androidextensions;
using Answer = SyveTor.Surveys.Fields.Answer;

namespace TorriDor.Droid.Modules.NativeForms
{
    public abstract class FormMultiSelect 
        : NativeFormView, IFormProxy
    {
        protected TextView Title;
        /// <summary>
        /// Subclasses read their own controls, store the picked answer on Field and return it.
        /// </summary>
        public abstract IField GetAnswer();

        protected FormMultiSelect(Context context) : base(context)
        {
        }

        protected void SetTitle(View root)
        {
            Title = root.FindViewById<TextView>(Resource.Id.Title);
            if (!string.IsNullOrEmpty(Field.Title))
            {
                Title.Text = Field.Title;
                Title.Visibility = ViewStates.Visible;
            }
            else
            {
                Title.Visibility = ViewStates.Gone;
            }
        }

        public void HightlightWrongAnswer()
        {
            
        }

        public void SetFocusToAnswer()
        {
            this.ClearFocus();
            // A hidden title cannot be seen, so the whole field is flashed instead.
            if (Title.Visibility == ViewStates.Gone)
            {
                _ScrollToAndFlashView(this);
            }
            else
            {
                _ScrollToAndFlashView(Title);
            }
        }

        /// <summary>
        /// A null view is skipped.
        /// </summary>
        private void _ScrollToAndFlashView(View doHeaderView)
        {
            if (doHeaderView != null)
            {
                SmoothScrollToView(doHeaderView);
                FlashView(doHeaderView);
            }
        }

        private void SmoothScrollToView(View view)
        {
        }

        private void FlashView(View doHeaderView)
        {
            // The orange color from resources has its alpha replaced by an integer resource before
            // the flash.
            var  color = new Color(Android.Support.V4.Content.ContextCompat.GetColor(Context, Resource.Color.orange))
            {
                A = (byte)Resources.GetInteger(Resource.Integer.FLASH_VIEW__ALPHA)
            };
            doHeaderView.Flash(color);
        }
    }
}
