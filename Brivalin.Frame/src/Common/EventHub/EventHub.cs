/*
 * Provides a simple publish-subscribe mechanism. EventHub.GetEvent creates an event object of the
 * requested type. EventType<T> keeps its subscriber lists in a static dictionary keyed by the
 * runtime class name, so every instance of the same event class sees the same subscribers.
 * OnLocked and BlinkLocked both derive from EventType<bool>, so they share one dictionary but keep
 * separate lists under their own class names.
 */
namespace Brivalin.Common.EventHub {
    using System;
    using System.Collections.Generic;
    
    /// <summary>
    /// 用于维护订阅的事件集合,提供发布和订阅行为
    /// </summary>
    public class EventHub {
        /// <summary>
        /// 获取事件对象，静态
        /// 例：PubSubEvent OnLogin = EventHub.GetEvent&lt;PubSubEvent&gt;();
        /// </summary>
        /// <typeparam name="T">发布者--订阅者模式 泛型对象</typeparam>
        /// <returns>泛型对象</returns>
        public static T GetEvent<T>() where T:class,new(){
            // Each call returns a new instance; subscriptions still reach it because they are
            // stored statically, not on the object.
            return Activator.CreateInstance(typeof(T)) as T;
        }
    }

    public class EventType<T>
    {
        private string TypeName
        {
            get { return GetType().Name; }
        }

        private static Dictionary<object, List<Action<T>>> eventActions = new Dictionary<object, List<Action<T>>>();

        public void Subscribe(Action<T> action)
        {
            if (action == null)
                return;
            if (eventActions.ContainsKey(TypeName))
            {
                eventActions[TypeName].Add(action);
            }
            else
            {
                eventActions.Add(TypeName, new List<Action<T>> { action });
            }
        }


        public void UnSubscribe(Action<T> action)
        {
            if (action == null)
                return;
            if (eventActions.ContainsKey(TypeName))
            {
                eventActions[TypeName].Remove(action);
            }
        }


        public void Publish(T obj)
        {
            if (eventActions.ContainsKey(TypeName))
            {
                // The loop runs over a copy, so a handler may subscribe or unsubscribe during
                // publishing without breaking the iteration.
                foreach (var action in eventActions[TypeName].ToArray())
                {
                    action?.Invoke(obj);
                }
            }
        }
    }

    /// <summary>
    /// 全局锁定
    /// </summary>
    public class OnLocked : EventType<bool>
    {
    }

    /// <summary>
    /// 下级闪亮锁定
    /// </summary>
    public class BlinkLocked : EventType<bool>
    {
    }
}
