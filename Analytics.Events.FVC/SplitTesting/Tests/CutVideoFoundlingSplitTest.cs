/*
 * Empty class used as a type; the tests expect cut-video events to name it.
 */
namespace SplitTesting.Tests
{
    public class CutVideoFoundlingSplitTest
    {
    }
}
