using Galtarix.OmniPageCSDK.ArgTypes;

namespace Galtarix.OmniPageCSDK.RecPDF
{
    public static class RecPDF
    {
        #region Constructor and destructor. 

        /// <summary>
        /// volatile lets the Manager getter read the latest value without taking the lock.
        /// </summary>
        private static volatile Manager manager_ = null;
        #endregion

        private static object synchronizationObject_ = new object();

        /// <summary>
        /// Provides the link to <see cref="Manager"/> object.
        /// </summary>
        public static Manager Manager
        {
            get
            {
                return manager_;
            }
        }

        internal static void RemoveLink()
        {
            lock (synchronizationObject_)
            {
                manager_ = null;
            }
        }

        /// <summary>
        /// Method Initialize() initializes all necessary data for processing and returns
        /// <see cref="Manager"/> object.
        /// </summary>
        /// <returns>Manager object.</returns>
        public static Manager Initialize()
        {
            lock (synchronizationObject_)
            {
                // Only one manager can exist at a time; RemoveLink clears it so Initialize can
                // succeed again.
                if (manager_ != null)
                {
                    throw new AlreadyInitializedException();
                }

                manager_ = new Manager();

                return manager_;
            }
        }
    }
}
