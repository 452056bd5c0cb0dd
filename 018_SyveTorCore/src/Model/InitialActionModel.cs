/*
 * Pairs an InitialActionType with the Action to run for it; both fields are public and mutable.
 */
using System;

namespace SyveTor.Core.Model
{
    public class InitialActionModel
    {
        public InitialActionType ActionType;
        public Action InitialAction;
    
        public InitialActionModel(InitialActionType actionType, Action initialAction)
        {
            ActionType = actionType;
            InitialAction = initialAction;
        }
    }
}
