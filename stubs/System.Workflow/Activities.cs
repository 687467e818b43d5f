// Stand-in for .NET 3.x Windows Workflow Foundation (System.Workflow.*), which .NET 10 lacks.
// Only the types and members that the entity services use.
namespace System.Workflow.ComponentModel
{
    /// <summary>A step of a workflow.</summary>
    public class Activity
    {
        public string Name { get; set; }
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

    public class SequenceActivity : Activity
    {
    }

    public class CodeActivity : Activity
    {
    }

    public class IfElseActivity : Activity
    {
    }

    public class IfElseBranchActivity : SequenceActivity
    {
    }

    public class WhileActivity : Activity
    {
    }

    public class ReceiveActivity : SequenceActivity
    {
    }
}
