using System;
using System.Threading;
using Interfaces;

namespace Core.ActionTypes.Wait
{
    /// <summary>
    /// Wait action used for suspending the execution of the application for a span of time.
    /// </summary>
    public class WaitAction : BaseAction, IAction
    {
        #region Enumerations

        /// <summary>
        /// The time measures for the timeout.
        /// </summary>
        public enum TimeMeasures
        {
            /// <summary>
            /// In seconds.
            /// </summary>
            Seconds = 0,

            /// <summary>
            /// In minutes.
            /// </summary>
            Minutes = 1,

            /// <summary>
            /// In hours.
            /// </summary>
            Hours = 2
        }

        #endregion

        #region Variables

        /// <summary>
        /// The action type.
        /// </summary>
        private readonly IActionType actionType;

        /// <summary>
        /// Specified whether the OS will continue to the next action if fails.
        /// </summary>
        private bool continueToNextActionIfFails = true;

        /// <summary>
        /// Specifies the timeout.
        /// </summary>
        private decimal timeout = 1;

        /// <summary>
        /// Specifies the time measure.
        /// </summary>
        private TimeMeasures timeMeasure = TimeMeasures.Minutes;
        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="WaitAction"/> class.
        /// </summary>
        /// <param name="at">The action type.</param>
        public WaitAction(IActionType at)
        {
            this.actionType = at;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets a value indicating the action type that this action belongs to.
        /// </summary>
        public IActionType ActionType
        {
            get { return this.actionType; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the OS will continue to the next action if fails.
        /// </summary>
        public bool ContinueToNextActionIfFails
        {
            get { return this.continueToNextActionIfFails; }
            set
            {
                this.continueToNextActionIfFails = value;
            }
        }

        /// <summary>
        /// Gets or sets the timeout.
        /// </summary>
        public decimal Timeout
        {
            get
            {
                return this.timeout;
            }

            set
            {
                this.timeout = value;
            }
        }

        /// <summary>
        /// Gets or sets the time measure.
        /// </summary>
        public TimeMeasures TimeMeasure
        {
            get
            {
                return this.timeMeasure;
            }

            set
            {
                this.timeMeasure = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this action can pause and resume.
        /// </summary>
        /// <value>Can pause and resume.</value>
        public override bool CanPauseAndResume
        {
            get { return true; }
        }

        /// <summary>
        /// Gets a value indicating whether this action can show progress.
        /// </summary>
        /// <value>Can show progress.</value>
        public override bool CanShowProgress
        {
            get { return true; }
        }

        /// <summary>
        /// Gets a value indicating whether this action can stop.
        /// </summary>
        /// <value>Can stop.</value>
        public override bool CanStop
        {
            get { return true; }
        }     

        #endregion

        #region Methods

        /// <summary>
        /// Does the wait action.
        /// </summary>
        /// <param name="inputFile">The input file.</param>
        /// <param name="actionArgs">The action args with which you can specify action state, progress percentage and message.</param>
        /// <returns>
        /// True if the action was successful.
        /// </returns>
        public bool DoAction(string inputFile, ActionArgs actionArgs)
        {
            try
            {
                actionArgs.State = ActionState.Running;

                // Casting to long drops any fraction, so a timeout of 1.9 waits 1 unit.
                var timeout = (long)this.timeout;
                if (this.timeMeasure == TimeMeasures.Minutes)
                {
                    // Units become a count of one-second ticks. For example, 2 minutes gives 120
                    // ticks and 3 hours gives 10800. A long holds even 9999999 hours.
                    timeout *= 60;
                }
                else if (this.timeMeasure == TimeMeasures.Hours)
                {
                    timeout *= 3600;
                }

                var i = 0;

                while (i < timeout)
                {
                    // Progress is the share of ticks done. After 30 of 120 ticks this reports 25.
                    actionArgs.PercentComplete = (double)i / timeout * 100;

                    // Cancel, stop and exit are checked once per tick, so a stop or a removal from
                    // the queue takes up to one second to end the wait.
                    if (actionArgs.State == ActionState.Canceling || actionArgs.State == ActionState.Stopping || actionArgs.State == ActionState.Exited)
                    {
                        actionArgs.Message = string.Format("User aborted waiting for {0} {1}(s).", this.timeout, this.timeMeasure.ToString().ToLower());
                        return false;
                    }

                    // The counter only advances while the state is Running, so a paused action
                    // keeps waiting without losing elapsed time.
                    if (actionArgs.State == ActionState.Running)
                    {
                        i++;
                    }

                    // The wait happens on the calling thread in one-second sleeps; the total can
                    // run longer than the timeout by the loop's own overhead.
                    Thread.Sleep(1000);
                }

                // The message shows the configured decimal value, not the truncated count that was
                // actually waited.
                actionArgs.Message = string.Format("Waited for {0} {1}(s).", this.timeout, this.timeMeasure.ToString().ToLower());
                return true;
            }
            catch (Exception ex)
            {
                actionArgs.Message = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Specifies whether the action has valid configuration.
        /// </summary>
        /// <returns>
        /// <value>True if it has valid configuration.</value>
        /// </returns>
        public bool IsValid()
        {
            return true;
        }

        #endregion
    }
}
