/*
 * Offer button that links to an item by uuid and carries a list of process ids; a click goes to
 * the engine's IOfferControllerHandler module.
 */
using System;
using System.Collections.Generic;
using SyveTor.Core.Logger;
using SyveTor.Core.Modules;
using SyveTor.Texts;

namespace SyveTor.Offer.Model
{
    [Serializable]
    public class DoItemButtonLink : OfferButton
    {
        public string Uuid
        {
            get { return ActionText; }
        }

        /// <summary>
        /// The process id list is stored as the base AvailableProcessIds and may be null.
        /// </summary>
        public DoItemButtonLink(string text, string uuid, List<int> availableProcessesIds) : base(text, uuid, availableProcessesIds)
        {
        }

        public override void OnClicked()
        {
            var processHandler = SyveTor.Core.Engine.Instance.GetModule<IOfferControllerHandler>();
            if (processHandler != null)
            {
                if (!processHandler.OnHandleClickOfferButton(this))
                {
                    BaseModule<OfferModule, OfferModel>.Instance.Controller.CreateOkMessage(I18N.SORRY_FUNCTION_UNVAILABLE);
                }
            }
            else
            {
                // With no handler module registered, the click only writes a warning, so the user
                // sees nothing.
                LpLogger.LOG_W("Didn't find offer clickHandler text" + Text + ", uuid: " + Uuid);
            }
        }
    }
}
