/*
 * Runs Test's static method, then the overload given 10, then waits for input.
 */
using System;
using InterviewTest;

internal class Program
{
    private static void Main(string[] args)
    {
        Test test = new Test();
        Test.first();
        test.second(10);
        Console.ReadLine();
    }
}
