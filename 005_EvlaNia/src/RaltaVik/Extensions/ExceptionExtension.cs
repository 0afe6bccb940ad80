namespace RaltaVik.Extensions
{
    public static class ExceptionExtension
    {
        /// <summary>
        /// Whether the message of the exception or of one of its inner exceptions starts with text.
        /// </summary>
        public static bool AnyMessageStartsWith(this System.Exception exception, string text)
        {
            for (System.Exception e = exception; e != null; e = e.InnerException)
            {
                if (e.Message.StartsWith(text)) return true;
            }
            return false;
        }
    }
}
