/*
 * Browse variant whose DoitOnTrier override always returns true.
 */
namespace Browse
{
  public class BrowseForceTri : Browse
  {
    public override bool DoitOnTrier()
    {
      return true;
    }
  }
}
