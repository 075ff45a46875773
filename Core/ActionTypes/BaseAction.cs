using System;

namespace Core.ActionTypes
{
    /// <summary>
    /// What every action shares: by default it can neither be stopped, paused nor show progress.
    /// </summary>
    public abstract class BaseAction : ICloneable
    {
        public virtual bool CanPauseAndResume
        {
            get { return false; }
        }

        public virtual bool CanStop
        {
            get { return false; }
        }

        public virtual bool CanShowProgress
        {
            get { return false; }
        }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
