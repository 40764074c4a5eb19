/*
 * Sends messages at four levels either to the standard console, when useSystemConsole is set, or
 * to the Unity console at a matching level. Debug and Info both go to Debug.Log, so they look the
 * same in Unity.
 */
using System;
using System.IO;

namespace Model
{
	public static class Log
	{
		/// <summary>
		/// Read on each call, so changing it takes effect from the next message.
		/// </summary>
		public static bool useSystemConsole = false;

		private static readonly StreamWriter info;
		private static readonly StreamWriter error;
        private static bool IsNeedFlush = true;
		
		public static void Warning(string msg)
		{
            if (useSystemConsole)
            {
                Console.WriteLine(msg);
            }
            else
            {
                UnityEngine.Debug.LogWarning(msg);
            }
        }

        public static void Info(string msg)
        {
            if (useSystemConsole)
            {
                Console.WriteLine(msg);
            }
            else
            {
                UnityEngine.Debug.Log(msg);
            }
        }

        public static void Error(string msg)
        {
            if (useSystemConsole)
            {
                Console.WriteLine(msg);
            }
            else
            {
                UnityEngine.Debug.LogError(msg);
            }
        }

        public static void Debug(string msg)
        {
            if (useSystemConsole)
            {
                Console.WriteLine(msg);
            }
            else
            {
                UnityEngine.Debug.Log(msg);
            }
        }
    }
}
