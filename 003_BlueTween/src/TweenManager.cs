/*
 * Central update loop: CreateTween binds a new tween to this manager, Start adds it, and Update
 * advances each registered tween by dt. Removal requests are deferred until every tween has
 * updated.
 */
using System;
using System.Collections.Generic;

namespace BlueTween
{
    public sealed class TweenManager
    {
        List<Tween> tweens = new List<Tween> (100);
        List<Tween> tweensToRemove = new List<Tween> (100);
        public TweenManager ()
        {
        }

        public void Update (TimeSpan dt)
        {
            for (var i = 0; i < tweens.Count; i++)
            {
                var tween = tweens[i];
                tween.Update (dt);
            }

            // Each removed tween loses one matching list entry and all of its commands, so it has
            // nothing to run if it is started again.
            foreach (var tween in tweensToRemove)
            {
                tweens.Remove (tween);
                tween.Clear ();
            }
            tweensToRemove.Clear ();
        }
        
        public Tween CreateTween ()
        {
            var tween = new Tween ();
            tween.Initialize(this);
            return tween;
        }

        internal void RemoveTween (Tween tween)
        {
            tweensToRemove.Add (tween);
        }
        internal void AddTween (Tween tween)
        {
            tweens.Add (tween);
        }
    }
}
