/*
 * A step that Tween drives each frame; when BlocksQueue is true, later commands are held back.
 */
using System;

namespace BlueTween
{
    public interface ITweenCommand 
    {
        void Update(TimeSpan dt);
        bool BlocksQueue();
    }
}
