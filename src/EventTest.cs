/*
 * Subscribes two handlers that return their input unchanged to a multicast event, then raises it
 * once from the constructor.
 */
namespace Welvezo
{
    class EventTest
    {
        public delegate string CallFunction(string input);
        public event CallFunction _CallFunction;
        internal EventTest()
        {
            _CallFunction += anyFunction;
            _CallFunction += anyFunction2;

            // Both handlers run in subscription order, and only the last handler's return value
            // comes back, which is discarded here.
            _CallFunction("Hello World");
        }
        private string anyFunction(string s)
        {
            return s;
        }
        private string anyFunction2(string s)
        {
            return s;
        }
    }
}
