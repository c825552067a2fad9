using System;
using System.Runtime.CompilerServices;

namespace IxvaTor.Shared.Base.Generics
{
    /// <summary>
    /// One lazily created instance of T, made by the Factory that T's static constructor sets.
    /// </summary>
    public abstract class Singleton<T> where T : class
    {
        private static readonly object mLock = new object();
        private static T mInstance;

        public static Func<T> Factory { get; set; }

        public static T Instance
        {
            get
            {
                lock (mLock)
                {
                    if (mInstance == null)
                    {
                        // Runs T's static constructor, which sets the factory.
                        RuntimeHelpers.RunClassConstructor(typeof(T).TypeHandle);
                        mInstance = Factory();
                    }

                    return mInstance;
                }
            }
        }
    }
}
