/*
 * Plain data holder pairing a menu entry's display text with a page name.
 */
namespace BrisaRex.ConfigurationObjects
{
  using BrisaRex.DataObjects;

  public class WorkflowMenuItem
  {
    public string DisplayText { get; set; }

    public string PageName { get; set; }

    public WorkflowMenuItem()
    {
    }
  }
}
