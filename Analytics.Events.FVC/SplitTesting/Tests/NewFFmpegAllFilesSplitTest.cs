/*
 * Empty class used as a type; the tests expect the add-video event to name it.
 */
namespace SplitTesting.Tests
{
    public class NewFFmpegAllFilesSplitTest
    {
    }
}
