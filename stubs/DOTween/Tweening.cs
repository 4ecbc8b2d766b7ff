// A small working replacement for the tween library that the scripts in 002_part/src call
// (namespace DG.Tweening), written from those calls alone: each extension method moves its value
// from where it is now to the end value over the duration, on the engine's frame loop (a runner
// object's Update); SetEase picks Linear or the default ease-out, OnComplete runs at the end.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public enum Ease { OutQuad, Linear }

    public enum RotateMode { Fast, FastBeyond360 }

    public class Tweener
    {
        internal float duration, elapsed;
        internal Action<float> apply;
        internal Action onComplete;
        internal Ease ease;

        public Tweener SetEase(Ease value) { ease = value; return this; }
        public Tweener OnComplete(Action action) { onComplete = action; return this; }

        /// <summary>Advances; true once finished.</summary>
        internal bool Step(float deltaTime)
        {
            elapsed += deltaTime;
            float t = duration <= 0 ? 1 : Math.Min(1, elapsed / duration);
            apply(ease == Ease.Linear ? t : t * (2 - t));
            if (t < 1) return false;
            onComplete?.Invoke();
            return true;
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration)
        {
            float from = target.localPosition.x;
            return Start(duration, k => target.localPosition = new Vector3(Lerp(from, endValue, k), target.localPosition.y, target.localPosition.z));
        }

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration)
        {
            float from = target.localPosition.y;
            return Start(duration, k => target.localPosition = new Vector3(target.localPosition.x, Lerp(from, endValue, k), target.localPosition.z));
        }

        /// <summary>Turns the Euler angles straight to the end values (a full turn stays a full turn).</summary>
        public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            var from = target.localEulerAngles;
            return Start(duration, k => target.localEulerAngles = from + (endValue - from) * k);
        }

        public static Tweener DOScale(this Transform target, float endValue, float duration)
        {
            var from = target.localScale;
            return Start(duration, k => target.localScale = from + (new Vector3(endValue, endValue, endValue) - from) * k);
        }

        public static Tweener DOAnchorPosY(this RectTransform target, float endValue, float duration)
        {
            float from = target.anchoredPosition.y;
            return Start(duration, k => target.anchoredPosition = new Vector2(target.anchoredPosition.x, Lerp(from, endValue, k)));
        }

        public static Tweener DOFillAmount(this Image target, float endValue, float duration)
        {
            float from = target.fillAmount;
            return Start(duration, k => target.fillAmount = Lerp(from, endValue, k));
        }

        public static Tweener DOColor(this SpriteRenderer target, Color endValue, float duration)
        {
            var from = target.color;
            return Start(duration, k => target.color = new Color(Lerp(from.r, endValue.r, k), Lerp(from.g, endValue.g, k),
                Lerp(from.b, endValue.b, k), Lerp(from.a, endValue.a, k)));
        }

        private static float Lerp(float from, float to, float k) => from + (to - from) * k;

        private static Tweener Start(float duration, Action<float> apply)
        {
            var tween = new Tweener { duration = duration, apply = apply };
            TweenRunner.Add(tween);
            return tween;
        }
    }

    /// <summary>Plays the tweens each frame; made again when a reset of the engine destroyed it.</summary>
    internal class TweenRunner : MonoBehaviour
    {
        private static TweenRunner _runner;
        private readonly List<Tweener> _tweens = new List<Tweener>();

        internal static void Add(Tweener tween)
        {
            if (!_runner) _runner = new GameObject("[Tweens]").AddComponent<TweenRunner>();
            _runner._tweens.Add(tween);
        }

        private void Update()
        {
            foreach (var tween in _tweens.ToArray())
                if (tween.Step(Time.deltaTime)) _tweens.Remove(tween);
        }
    }
}
