/*
 * Holds static state shared by every PageDevice instance, plus a string-taking delegate type.
 */
namespace BeidouTester.Pages
{
    public partial class PageDevice : Sunny.UI.UIPage
    {
        public static int UserAddr { get; set; } = 0;

        /// <summary>
        /// Starts at 1, unlike UserAddr, which starts at 0.
        /// </summary>
        private static byte SlaveFrameIndex = 1;


        private delegate void SetTextCallback(string text);
    }
}
