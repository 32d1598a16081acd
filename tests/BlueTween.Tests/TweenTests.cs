using System;
using System.Collections.Generic;
using BlueTween;
using Xunit;

namespace BlueTween.Tests
{
    public class TweenTests
    {
        static readonly TimeSpan Frame = TimeSpan.FromMilliseconds(100);

        static List<float> Run(EasingFunctionBase ease, EasingMode mode, int frames)
        {
            ease.EasingMode = mode;
            var manager = new TweenManager();
            var values = new List<float>();
            var tween = manager.CreateTween();
            tween.To(values.Add, 10f, 20f, TimeSpan.FromMilliseconds(400), ease);
            tween.Start();
            for (var i = 0; i < frames; i++)
                manager.Update(Frame);
            return values;
        }

        [Fact]
        public void ValueMovesFromStartToEndAlongTheEase()
        {
            // t = 0.25, 0.5, 0.75, 1 (then 1 once more, until time passes the duration).
            Assert.Equal(new[] { 12.5f, 15f, 17.5f, 20f, 20f }, Run(LinearEase.Instance, EasingMode.EaseIn, 8));
            Assert.Equal(new[] { 10.625f, 12.5f, 15.625f, 20f, 20f }, Run(QuadraticEase.Instance, EasingMode.EaseIn, 8));
            // Out mirrors: 1-(1-t)^2.
            Assert.Equal(new[] { 14.375f, 17.5f, 19.375f, 20f, 20f }, Run(QuadraticEase.Instance, EasingMode.EaseOut, 8));
            // In-out: half speed halves, (2t)^2/2 then mirrored.
            Assert.Equal(new[] { 11.25f, 15f, 18.75f, 20f, 20f }, Run(QuadraticEase.Instance, EasingMode.EaseInOut, 8));
        }

        [Fact]
        public void EachEaseGivesItsCurveAndEndsAtOne()
        {
            var cases = new (EasingFunctionBase ease, float half)[]
            {
                (LinearEase.Instance, 0.5f),
                (QuadraticEase.Instance, 0.25f),
                (new CubicEase(), 0.125f),
                (QuarticEase.Instance, 0.0625f),
                (QuinticEase.Instance, 0.03125f),
                (SineEase.Instance, 1f - (float)Math.Cos(Math.PI / 4)),
                (new CircleEase(), 1f - (float)Math.Sqrt(0.75)),
                (new PowerEase { Power = 3 }, 0.125f),
                (new ExponentialEase { Exponent = 2 }, (float)((Math.E - 1) / (Math.E * Math.E - 1))),
                // t^3 - t*a*sin(pi t): 0.125 - 0.5
                (new BackEase { Amplitude = 1 }, -0.375f),
                // linear envelope (no springiness) times sin(5pi/4)
                (new ElasticEase { Oscillations = 1 }, 0.5f * (float)Math.Sin(5 * Math.PI / 4)),
            };
            foreach (var (ease, half) in cases)
            {
                ease.EasingMode = EasingMode.EaseIn;
                Assert.Equal(half, ease.Ease(0.5f), 4);
                Assert.Equal(1f, ease.Ease(1f), 4);
                ease.EasingMode = EasingMode.EaseOut;
                Assert.Equal(1f - half, ease.Ease(0.5f), 4);
                Assert.Equal(0f, ease.Ease(0f), 4);
            }
            var bounce = new BounceEase { Bounces = 3, Bounciness = 2 };
            bounce.EasingMode = EasingMode.EaseIn;
            Assert.Equal(0f, bounce.Ease(0f), 4);
            Assert.Equal(1f, bounce.Ease(1f), 4);
        }

        [Fact]
        public void CommandsRunInOrderAndWaitHoldsTheRest()
        {
            var manager = new TweenManager();
            var log = new List<string>();
            var tween = manager.CreateTween();
            tween.Call(() => log.Add("first"));
            tween.Wait(TimeSpan.FromMilliseconds(250));
            tween.Call(() => log.Add("second"));
            tween.Start();

            manager.Update(Frame);
            Assert.Equal(new[] { "first" }, log);
            manager.Update(Frame);
            manager.Update(Frame);
            Assert.Equal(new[] { "first" }, log);
            manager.Update(Frame); // 300 ms > 250 ms: the wait ends
            manager.Update(Frame);
            Assert.Equal(new[] { "first", "second" }, log);
            manager.Update(Frame);
            Assert.Equal(new[] { "first", "second" }, log);
        }

        [Fact]
        public void PeriodicCallRunsUntilStopped()
        {
            var manager = new TweenManager();
            var calls = 0;
            var tween = manager.CreateTween();
            tween.CallPeriodically(() => calls++, TimeSpan.FromMilliseconds(150));
            tween.Start();
            for (var i = 0; i < 6; i++)
                manager.Update(Frame);
            // Fires once elapsed exceeds 150 ms (at 200 ms), then restarts from zero: 200, 400, 600.
            Assert.Equal(3, calls);

            tween.Stop();
            for (var i = 0; i < 6; i++)
                manager.Update(Frame);
            Assert.Equal(3, calls);
        }
    }
}
