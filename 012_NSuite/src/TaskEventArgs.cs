/*
 * Event data that carries an sAssignment and an sMenuParam, both fixed at construction and exposed
 * read-only.
 */
using System;


namespace NSuite
{
   public  class TaskEventArgs :EventArgs
    {
        private sAssignment assignment;
        private sMenuParam param;

        /// <summary>
        /// Both values are stored exactly as passed, null included.
        /// </summary>
        public TaskEventArgs(sAssignment assignment, sMenuParam param)
        {
            this.assignment = assignment;
            this.param = param;
        }

        public sAssignment Assignment
        {
            get
            {
                return assignment;
            }

        }

        public sMenuParam Param
        {
            get
            {
                return param;
            }

        }

    }
}
