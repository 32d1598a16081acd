// Stand-in for MvvmCross's Messenger plugin: messages published to the subscribers of their exact type,
// each delivered on the main thread.
using System;
using System.Collections.Generic;
using System.Linq;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Core;

namespace Cirrious.MvvmCross.Plugins.Messenger
{
    public abstract class MvxMessage
    {
        protected MvxMessage(object sender)
        {
            Sender = sender;
        }

        public object Sender { get; private set; }
    }

    public sealed class MvxSubscriptionToken
    {
        public MvxSubscriptionToken()
        {
            Id = Guid.NewGuid();
        }

        public Guid Id { get; private set; }
    }

    public interface IMvxMessenger
    {
        MvxSubscriptionToken SubscribeOnMainThread<TMessage>(Action<TMessage> deliveryAction) where TMessage : MvxMessage;
        void Unsubscribe<TMessage>(MvxSubscriptionToken subscriptionToken) where TMessage : MvxMessage;
        void Publish<TMessage>(TMessage message) where TMessage : MvxMessage;
    }

    public class MvxMessengerHub : IMvxMessenger
    {
        private class Subscription
        {
            public Type MessageType;
            public MvxSubscriptionToken Token;
            public Action<MvxMessage> Deliver;
        }

        private readonly List<Subscription> _subscriptions = new List<Subscription>();

        public MvxSubscriptionToken SubscribeOnMainThread<TMessage>(Action<TMessage> deliveryAction) where TMessage : MvxMessage
        {
            var subscription = new Subscription
            {
                MessageType = typeof(TMessage),
                Token = new MvxSubscriptionToken(),
                Deliver = message => MainThread.Run(() => deliveryAction((TMessage)message))
            };
            lock (_subscriptions)
                _subscriptions.Add(subscription);
            return subscription.Token;
        }

        public void Unsubscribe<TMessage>(MvxSubscriptionToken subscriptionToken) where TMessage : MvxMessage
        {
            lock (_subscriptions)
                _subscriptions.RemoveAll(s => s.MessageType == typeof(TMessage) && s.Token == subscriptionToken);
        }

        /// <summary>
        /// Goes by the message's own type, also when the caller's is a base type.
        /// </summary>
        public void Publish<TMessage>(TMessage message) where TMessage : MvxMessage
        {
            List<Subscription> subscriptions;
            lock (_subscriptions)
                subscriptions = _subscriptions.Where(s => s.MessageType == message.GetType()).ToList();
            foreach (var subscription in subscriptions)
                subscription.Deliver(message);
        }
    }

    public class PluginLoader
    {
        public static readonly PluginLoader Instance = new PluginLoader();

        public void EnsureLoaded()
        {
            if (!Mvx.CanResolve<IMvxMessenger>())
                Mvx.RegisterSingleton<IMvxMessenger>(new MvxMessengerHub());
        }
    }
}
