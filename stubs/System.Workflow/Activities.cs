// Stand-in for .NET 3.x Windows Workflow Foundation (System.Workflow.*), which .NET 10 lacks.
// Only what OrderProcessingService and its activities use, run synchronously to the end by WorkflowRunner.
namespace System.Workflow.ComponentModel
{
    using System.Collections.Generic;

    /// <summary>A step of a workflow; a custom activity overrides Execute.</summary>
    public class Activity
    {
        public string Name { get; set; }

        /// <summary>Does the work of the activity, to its end.</summary>
        protected internal virtual void Execute()
        {
        }
    }

    /// <summary>An activity that holds child activities; it runs them in order.</summary>
    public class CompositeActivity : Activity
    {
        public IList<Activity> Activities { get; } = new List<Activity>();

        protected internal override void Execute()
        {
            foreach (Activity activity in Activities)
            {
                activity.Execute();
            }
        }
    }
}

namespace System.Workflow.Activities
{
    using System.Workflow.ComponentModel;

    /// <summary>The arguments of a code condition: the handler sets Result.</summary>
    public class ConditionalEventArgs : EventArgs
    {
        public bool Result { get; set; }
    }

    /// <summary>A condition that its Condition handlers decide.</summary>
    public class CodeCondition
    {
        public event EventHandler<ConditionalEventArgs> Condition;

        /// <summary>Raises Condition with the activity as sender; false without a handler.</summary>
        internal bool Evaluate(Activity activity)
        {
            ConditionalEventArgs e = new ConditionalEventArgs();
            Condition?.Invoke(activity, e);
            return e.Result;
        }
    }

    public class SequenceActivity : CompositeActivity
    {
    }

    /// <summary>The root of a workflow that runs its activities in order.</summary>
    public class SequentialWorkflowActivity : SequenceActivity
    {
    }

    /// <summary>Where the workflow takes its request (set on the workflow before it runs); runs its activities in order.</summary>
    public class ReceiveActivity : SequenceActivity
    {
    }

    /// <summary>Runs the ExecuteCode handlers.</summary>
    public class CodeActivity : Activity
    {
        public event EventHandler ExecuteCode;

        protected internal override void Execute()
        {
            ExecuteCode?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>A branch of an if-else; one without a condition is the else.</summary>
    public class IfElseBranchActivity : SequenceActivity
    {
        public CodeCondition Condition { get; set; }
    }

    /// <summary>Runs the first of its branches whose condition holds.</summary>
    public class IfElseActivity : CompositeActivity
    {
        protected internal override void Execute()
        {
            foreach (IfElseBranchActivity branch in Activities)
            {
                if (branch.Condition == null || branch.Condition.Evaluate(branch))
                {
                    branch.Execute();
                    return;
                }
            }
        }
    }

    /// <summary>Runs its activities again and again while its condition holds.</summary>
    public class WhileActivity : CompositeActivity
    {
        public CodeCondition Condition { get; set; }

        protected internal override void Execute()
        {
            while (Condition.Evaluate(this))
            {
                base.Execute();
            }
        }
    }
}

namespace System.Workflow.Runtime
{
    using System.Workflow.Activities;

    /// <summary>Runs a sequential workflow on the caller's thread, to its end.</summary>
    public static class WorkflowRunner
    {
        public static void Run(SequentialWorkflowActivity workflow)
        {
            workflow.Execute();
        }
    }
}
