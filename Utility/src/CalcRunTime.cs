/*
 * Times delegate calls with one shared Stopwatch, so the elapsed total keeps growing across Run
 * calls until Reset is called.
 */
using System.Diagnostics;

namespace Utility
{
    public class CalcRunTime
    {
        public bool IsPrintEveryTime = false;
        readonly Stopwatch _sw = new Stopwatch();

        public void Run(FuncDelegate func)
        {
            Run(func, "");
        }


        public delegate void FuncDelegate();
        private string _strOutput;
        public void Run(FuncDelegate func,string info)
        {
            // The total before starting is kept so that this call's share is the difference: 120
            // ms before and 150 ms after gives 30.
            var el= _sw.ElapsedMilliseconds;
            _sw.Start();
            func();
            _sw.Stop();
            _strOutput = "代码运行时间(" + info + "):累计:" + _sw.ElapsedMilliseconds + ",本次:" +  (_sw.ElapsedMilliseconds-el).ToString();
        }
        public long ElapsedMilliseconds => _sw.ElapsedMilliseconds;

        public void Print()
        {
        }
        public void Reset()
        {
            _sw.Reset();
        }
    }
}
