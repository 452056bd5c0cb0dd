/*
 * Shows one menu item of the current order and lets the guest tick modifiers before adding it to
 * the cart. SetupView builds a fresh CartMenuItem and one switch per modifier, and each switch
 * writes straight into that cart item or its group. The add row runs AddToCart on a worker task.
 * AddToCart asks the cart to accept the item, adds a clone of it and opens the cart screen.
 */
using System.Linq;
using System.Threading.Tasks;
using Android.OS;
using Android.Views;
using Android.Widget;
using SyveTor.Core.UI;
using SyveTor.DigitalOrdering;
using SyveTor.DigitalOrdering.Model.Cart;
using SyveTor.Texts;
using TorriDor.Droid.Base.Screens;

namespace TorriDor.Droid.DigitalOrdering
{
    /// <summary>
    /// A menu item: its name, description and price, each of its modifier groups with the
    /// modifiers to tick, and the button that adds it to the cart, which then shows.
    /// </summary>
    public class DoMenuItemFragment : RootScreenFragment
    {
        private const string PositionIdKey = "POSITION_ID";

        protected override int LayoutResource => Resource.Layout.list_fragment;

        public override ApplicationScreenType ScreenType => ApplicationScreenType.DOPositionScreen;

        public static DoMenuItemFragment NewInstance(string positionId)
        {
            var arguments = new Bundle();
            arguments.PutString(PositionIdKey, positionId);
            return new DoMenuItemFragment { Arguments = arguments };
        }

        protected override void SetupView(View view)
        {
            // With no current order, or no item for the id, nothing is built.
            var menuItem = DigitalOrderingModule.Instance.CurrentOrder?.GetMenu().GetMenuItem(Arguments.GetString(PositionIdKey));
            if (menuItem == null)
            {
                return;
            }

            // There is one cart item per screen; all the switches below edit it, and AddToCart
            // adds its clone rather than this object.
            var cartItem = new CartMenuItem(menuItem);
            view.FindViewById<TextView>(Resource.Id.title_text).Text = menuItem.Label;
            var list = view.FindViewById<ViewGroup>(Resource.Id.list_container);
            AddText(list, menuItem.Description);
            AddText(list, menuItem.FormattedPrice);
            foreach (var group in menuItem.GroupModifiers)
            {
                AddText(list, group.Label);
                // The cart item's group for this modifier group, which holds the modifiers
                // selected so far.
                var cartGroup = cartItem.GetCartGroupModifier(group.Id);
                foreach (var modifier in group.Modifiers)
                {
                    var modifierId = modifier.Id;
                    var check = (CompoundButton) LayoutInflater.Inflate(Resource.Layout.list_switch, list, false);
                    // A modifier with no price shows only its label; otherwise it shows the label
                    // and the price, two spaces apart.
                    check.Text = string.IsNullOrEmpty(modifier.FormattedPrice) ? modifier.Label : modifier.Label + "  " + modifier.FormattedPrice;
                    // The initial state follows what the new cart item already has selected.
                    check.Checked = cartGroup.SelectedModifiers.Any(selected => selected.Id == modifierId);
                    check.CheckedChange += (sender, args) =>
                    {
                        if (args.IsChecked)
                        {
                            // Ticking goes through the cart item, which gets the whole group and
                            // whose out value is discarded; unticking clears the modifier on the
                            // group directly.
                            cartItem.SelectModifier(group, modifierId, out _);
                        }
                        else
                        {
                            cartGroup.SelectModifier(modifierId, false);
                        }
                    };
                    list.AddView(check);
                }
            }

            // The add button is a text row too, so it uses the same list item layout.
            var add = AddText(list, I18N.ADD_TO_CART);
            add.Click += (sender, args) => Task.Run(() => AddToCart(cartItem));
        }

        /// <summary>
        /// Puts the item in the cart when the cart takes it (else tells why), and shows the cart.
        /// </summary>
        public static async Task AddToCart(CartMenuItem cartItem)
        {
            var cart = DigitalOrderingModule.Instance.CurrentOrder.Cart;
            var result = await cart.TryAdd(cartItem);
            if (!result.IsSuccess)
            {
                DigitalOrderingModule.Instance.Controller.ShowPopup(result.ErrorMessage);
                return;
            }

            // The clone is added only after TryAdd succeeds; on failure the error is shown and the
            // cart screen does not open.
            cart.AddCartEntity(cartItem.Clone());
            DigitalOrderingModule.Instance.Controller.ShowDoCartScreen();
        }

        private TextView AddText(ViewGroup list, string text)
        {
            var row = (TextView) LayoutInflater.Inflate(Resource.Layout.list_item, list, false);
            row.Text = text;
            // Empty text, such as a missing description, still adds the row but hides it (Gone),
            // so it takes no space.
            row.Visibility = string.IsNullOrEmpty(text) ? ViewStates.Gone : ViewStates.Visible;
            list.AddView(row);
            return row;
        }
    }
}
