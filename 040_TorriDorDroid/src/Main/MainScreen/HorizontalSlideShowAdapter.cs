/*
 * Feeds a list of cards into a horizontal RecyclerView, wrapping each card in a FrameLayout that
 * hosts a CardViewContainer picked by the section's card style. Clicks travel from the holder, by
 * adapter position, back to the card's OnClicked. Update supplies the cards and must run before
 * the list asks for ItemCount, since the card list starts unset. Rect is handed to holders only
 * when they are created, so changing it affects only holders built afterwards.
 */
using System;
using System.Collections.Generic;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using FFImageLoading;
using SyveTor.Content.Model;
using SyveTor.Content.Model.Customization;
using SyveTor.Core.Utils;
using TorriDor.Droid.Main.MainScreen.CardContainers;
using TorriDor.Droid.Utils;

namespace TorriDor.Droid.Main.MainScreen
{
  public class HorizontalSlideShowAdapter : RecyclerView.Adapter
  {
    private IList<Card> _cards;

    public LpRect Rect { get; set; }

    private readonly ParentSectionCustomization _customization;

    public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
    {
      if (holder is SlideViewHolder slideViewHolder)
      {
        slideViewHolder.CardViewContainer.Bind(_cards[position]);
      }
    }

    public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
    {
      var frameLayout = new FrameLayout(parent.Context)
      {
        ClipToPadding = false
      };
      
      // Width -1 (match parent) makes each slide span the list for the slideshow; -2 (wrap
      // content) lets other styles show neighbouring cards. Height always matches the parent.
      frameLayout.LayoutParameters = new global::Android.Views.ViewGroup.LayoutParams(_customization.SectionStyle == ParentSectionCustomization.SectionStyles.SmallSlideshow ? -1 : -2, -1);

      return new SlideViewHolder(frameLayout, _customization, Rect, OnClick);
    }

    private void OnClick(int adapterPosition)
    {
      _cards[adapterPosition].OnClicked();
    }

    public HorizontalSlideShowAdapter(ParentSectionCustomization customization)
    {
      Rect = new LpRect();
      _customization = customization;
    }

    public void Update(IList<Card> cards)
    {
      _cards = cards;
      NotifyDataSetChanged();
    }

    public override int ItemCount => _cards.Count;

    private class SlideViewHolder : RecyclerView.ViewHolder
    {
      public CardViewContainer CardViewContainer { get; }

      /// <summary>
      /// The Android binding runtime calls this constructor when it wraps an existing Java holder;
      /// CardViewContainer stays null on this path.
      /// </summary>
      public SlideViewHolder(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
      {  }

      public SlideViewHolder(View itemView, ParentSectionCustomization customization, LpRect lpRect, Action<int>
      listener)
        : base(itemView)
      {
        // Only a ViewGroup item view gets a card container; the adapter always passes a
        // FrameLayout here.
        if (itemView is ViewGroup viewGroup)
        {
          CardViewContainer = CardViewContainer.CreateContainerByCardStyle(customization.CardsStyle);
          var view = CardViewContainer.Inflate(viewGroup, lpRect);
          CardViewContainer.Setup(customization);
          viewGroup.AddView(view);
          // AdapterPosition is read when the click happens, so a recycled holder reports the card
          // it currently shows.
          view.Click += (sender, args) => listener.Invoke(AdapterPosition);
        }
      }
    }
  }
}
