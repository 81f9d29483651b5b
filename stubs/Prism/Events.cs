// Stands in for Prism 4's Microsoft.Practices.Prism.Events.
using System;
using System.Collections.Generic;

namespace Microsoft.Practices.Prism.Events
{
    public interface IEventAggregator
    {
        TEventType GetEvent<TEventType>() where TEventType : new();
    }

    public class EventAggregator : IEventAggregator
    {
        private readonly Dictionary<Type, object> events = new Dictionary<Type, object>();

        public TEventType GetEvent<TEventType>() where TEventType : new()
        {
            object existing;
            if (!this.events.TryGetValue(typeof(TEventType), out existing))
            {
                existing = new TEventType();
                this.events.Add(typeof(TEventType), existing);
            }

            return (TEventType)existing;
        }
    }

    public class CompositePresentationEvent<TPayload>
    {
        private readonly List<Action<TPayload>> subscribers = new List<Action<TPayload>>();

        /// <summary>
        /// Keeps each action alive and returns no token, unlike Prism, which by default holds a
        /// weak reference and returns a SubscriptionToken.
        /// </summary>
        public void Subscribe(Action<TPayload> action)
        {
            this.subscribers.Add(action);
        }

        public void Publish(TPayload payload)
        {
            foreach (Action<TPayload> action in this.subscribers.ToArray())
            {
                action(payload);
            }
        }
    }
}
