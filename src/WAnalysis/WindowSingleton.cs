/*
 * Holds one shared WPF window that Instance creates on demand and Dispose closes, clearing the
 * shared reference so the next Instance access builds a new window.
 */
using System;
using System.Windows;

namespace WindAnalysis.WAnalysis
{
    class WindowSingleton : Window,IDisposable
    {
        #region Member Variables
        private static WindowSingleton _instance;
        #endregion
        public static WindowSingleton Instance
        {
            get
            {
                // Created on first access; later calls return this same window until it is disposed.
                if (_instance == null)
                {
                    _instance = new WindowSingleton();
                }
                return _instance;
            }
        }

        public WindowSingleton()
        {
        }

        /// <summary>
        /// 释放资源
        /// </summary>
        public virtual void Dispose()
        {
            if (this != null)
            {
                this.Close();
                // Clears the static reference only when this window is the shared one, so
                // disposing a window built directly with the public constructor leaves Instance
                // unchanged.
                if (_instance == this) _instance = null;
                GC.SuppressFinalize(this);
            }
        }
    }
}
