using System;
using System.Reflection;

namespace QuariNia.Wpf.Extensions.EventsHandlers.WeakAction
{
    /// <summary>
    /// Function that holds its target weakly, like WeakAction; once the target is collected,
    /// Execute gives the default value.
    /// </summary>
    public class WeakFunc<TResult>
    {
        private readonly Func<TResult> _func;
        private readonly WeakReference _target;
        private readonly MethodInfo _method;

        public WeakFunc(Func<TResult> func, bool keepTargetAlive)
        {
            if (keepTargetAlive || func.Target == null)
            {
                _func = func;
            }
            else
            {
                _target = new WeakReference(func.Target);
                _method = func.Method;
            }
        }

        public TResult Execute()
        {
            if (_func != null)
            {
                return _func();
            }

            var target = _target.Target;
            return target != null ? (TResult)_method.Invoke(target, null) : default;
        }
    }
}
