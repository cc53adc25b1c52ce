/*
 * Empty class used as a type; the tests expect no-audio events to name it.
 */
namespace SplitTesting.Tests
{
    public class GtrNoAudioSplitTest
    {
    }
}
