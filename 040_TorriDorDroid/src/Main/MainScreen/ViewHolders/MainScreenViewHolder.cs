using System;
using Android.Runtime;
using Android.Views;
using AndroidX.RecyclerView.Widget;
using SyveTor.Backend.UI;

namespace TorriDor.Droid.Main.MainScreen.ViewHolders
{
    /// <summary>
    /// A row of the main screen's list, bound from its main-screen element.
    /// </summary>
    public abstract class MainScreenViewHolder : RecyclerView.ViewHolder
    {
        protected MainScreenViewHolder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        protected MainScreenViewHolder(View itemView) : base(itemView) { }

        /// <summary>
        /// Rebinds the row even when its element looks unchanged.
        /// </summary>
        public virtual bool ForceBind { get; } = false;

        public abstract void Bind(int position, IMainScreenElement dataItem);
    }
}
