/*
 * Prints console lines through chained calls; second(10) prints 10, then first's line, then
 * second's line.
 */
using System;

namespace InterviewTest
{
    public class Test
    {
        public static void first()
        {
            Console.WriteLine("first method");
        }
        public void second()
        {
            first();
            Console.WriteLine("second method");
        }
        public void second(int i)
        {
            Console.WriteLine(i);
            second();
        }
    }
}
