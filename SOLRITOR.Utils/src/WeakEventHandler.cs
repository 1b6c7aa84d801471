using System;

namespace SOLRITOR.Utils
{
    /// <summary>
    /// Implemented by an object that receives events through a <see cref="WeakEventHandler{TDelegate, TArgs}"/>.
    /// </summary>
    public interface IHandlesEvent<TArgs> where TArgs : EventArgs
    {
        void CustomHandler(object sender, TArgs e);
    }

    /// <summary>
    /// Event handler that holds its target only weakly, so a subscription does not keep the
    /// target alive. It converts to the event's delegate type TDelegate, whose signature must be
    /// (object, TArgs). Once the target is collected, events are ignored.
    /// </summary>
    public class WeakEventHandler<TDelegate, TArgs> where TDelegate : class where TArgs : EventArgs
    {
        private readonly WeakReference target;
        private readonly TDelegate handler;

        public WeakEventHandler(IHandlesEvent<TArgs> _target)
        {
            target = new WeakReference(_target);
            handler = (TDelegate)(object)Delegate.CreateDelegate(typeof(TDelegate), this, "Invoke");
        }

        private void Invoke(object sender, TArgs e)
        {
            IHandlesEvent<TArgs> t = target.Target as IHandlesEvent<TArgs>;
            if (t != null)
                t.CustomHandler(sender, e);
        }

        public static implicit operator TDelegate(WeakEventHandler<TDelegate, TArgs> _weakHandler)
        {
            return _weakHandler.handler;
        }
    }
}
