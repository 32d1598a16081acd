/*
 * Base class for parts of a screen: each lifecycle hook is virtual and empty, so subclasses
 * override only the stages they use, and ParentScreen holds a Screen reference.
 */
using Microsoft.Xna.Framework;

namespace Ice
{
    public class ScreenElement
    {
        public Screen ParentScreen;

        public virtual void Initialize()
        {
        }

        public virtual void Start()
        {
        }

        public virtual void Stop()
        {
        }

        public virtual void LoadContent()
        {
        }
        
        public virtual void Update(float dt)
        {
        }
        
        public virtual void Draw()
        {
        }

        public virtual void Exit()
        {
        }
    
    }
}
