using System;


namespace ArchiveLinkAPI
{
    /// <summary>
    /// to be thrown if a command throws
    /// </summary>
    public class AlCommandException : Exception
    {
        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="r"></param>
        public AlCommandException(AlCommandResult r) { Result = r; }
        
        /// <summary>
        /// the result with error code and message
        /// </summary>
        public AlCommandResult Result { get; set; }

        /// <summary>
        /// message (= Result.ToString())
        /// </summary>
        public  override string Message
        {
            get {
                // Message is never stored in the base Exception; it is built from Result on each
                // read, so replacing Result changes the message.
                return Result.ToString();
            }
        }
    }
}
