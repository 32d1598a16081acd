/*
 * Subclasses supply only an ease-in curve. Ease derives the out and in-out variants from it by
 * mirroring, according to the public EasingMode field.
 */
namespace BlueTween
{
    public enum EasingMode
    {
        EaseIn,
        EaseOut,
        EaseInOut,
    }

    public abstract class EasingFunctionBase
    {
        public EasingMode EasingMode;

        protected abstract float EaseInCore(float normalizedTime);

        public float Ease(float normalizedTime)
        {
            switch (this.EasingMode) 
			{
                case EasingMode.EaseIn:
                    return this.EaseInCore(normalizedTime);
                case EasingMode.EaseOut:
                    // Ease-out mirrors the curve; with cubic, t = 0.25 gives 1 − 0.75³ ≈ 0.578.
                    return 1 - this.EaseInCore(1 - normalizedTime);
                case EasingMode.EaseInOut:
                default:
                    // In-out runs ease-in at double speed for the first half and the mirrored
                    // curve for the second half; any other mode value also lands here.
                    if (normalizedTime < 0.5f) {
                        return this.EaseInCore(normalizedTime*2) * 0.5f;
                    }
                    else {
                        return (1 - this.EaseInCore((1 - normalizedTime)*2)) * 0.5f + 0.5f;
                    }
            }
        }
    }
}
