/*
 * Plain data holder pairing an operation text with an enabled flag; the constants supply the fixed
 * operation texts for license plate and put-away workflows.
 */
namespace BrisaRex.ConfigurationObjects
{
  using BrisaRex.DataObjects;

  public class WorkflowOperation
  {
    public const string LicensePlateMoveOperation = "Move";
    public const string LicensePlateSplitOperation = "Split";
    public const string LicensePlateCombineOperation = "Combine";
    public const string LicensePlateBreakAndPutAwayOperation = "Break and Put Away";
    public const string LicensePlateBreakToBinOperation = "Break to Bin";
    public const string LicensePlateToggleIsPickableOperation = "Toggle is Pickable";

    public const string PutAwayAsLicensePlateOperation = "Put-Away as License Plate";
    public const string PutAwayAsItemsOperation = "Put-Away as Items";
    /// <summary>
    /// Same text as LicensePlateBreakToBinOperation, so an Operation value of "Break to Bin" does
    /// not by itself show which of the two groups it came from.
    /// </summary>
    public const string PutAwayBreakToBinOperation = "Break to Bin";
    public const string PutAwayBreakAndPutAwayOperation = "Break and Put-Away";

    public string Operation { get; set; }

    public bool IsEnabled { get; set; }

    public WorkflowOperation()
    {
    }
  }
}
