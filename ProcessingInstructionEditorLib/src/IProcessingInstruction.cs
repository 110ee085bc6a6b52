namespace ProcessingInstructionEditorLib
{
    /// <summary>
    /// An editor for one processing instruction: it gives the formula that it builds.
    /// </summary>
    public interface IProcessingInstruction
    {
        string Formula { get; }
    }
}
