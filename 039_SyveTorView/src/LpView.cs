/*
 * Abstract serializable base for the view description types. It keeps an arbitrary object that can
 * only be set through Tag.
 */
using System;

namespace SyveTor.View
{
    [Serializable]
    public abstract class LpView
    {
        private object _tag;

        public object Tag
        {
            set { _tag = value; }
        }

        private readonly long _hash;

        public LpView()
        {
            _hash = 0;
        }
    }
}
