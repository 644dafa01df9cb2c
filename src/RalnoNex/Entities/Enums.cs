namespace RalnoNex.Entities
{
    public static class Enums
    {
        public enum SignInResult
        {
            Success, UserNotFound, WrongPassword, UserNotActive,
        }

        /// <summary>
        /// First, previous, next or last record of a table, by ID.
        /// </summary>
        public enum NavigationType
        {
            First, Previous, Next, Last,
        }
    }
}
