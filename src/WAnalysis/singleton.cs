/*
 * Provides one lazily created shared object that exposes the folder of the running executable.
 */
using System;
using System.Windows.Forms;

namespace WindAnalysis.WAnalysis
{
    public class Singleton
    {
        public string _defaultPath;
        private int mPos;
        protected Singleton()
        {
            _defaultPath = Application.ExecutablePath;
            mPos = _defaultPath.LastIndexOf("\\");
            // Cutting at the last backslash turns C:\Tools\WA.exe into C:\Tools, with no trailing
            // separator.
            _defaultPath = _defaultPath.Substring(0, mPos);
        }

        public static Singleton Instance
        {
            get
            {
                return SingletonCreator.CreatorInstance;
            }
        }

        private sealed class SingletonCreator
        {
            /// <summary>
            /// The empty static constructor keeps type initialization lazy, so the instance is
            /// created once, on the first access to Instance.
            /// </summary>
            static SingletonCreator()
            {
            }

            public SingletonCreator()
            {
            }

            private static readonly Singleton _instance = new Singleton();

            public static Singleton CreatorInstance
            {
                get { return _instance; }
            }
        }
    }
}
