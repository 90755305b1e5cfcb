namespace DeadYet
{
    /// <summary>Offerings made on the journey; the game state starts with none.</summary>
    public static class GrayDonate
    {
        /// <summary>
        /// Holds no data yet. Default returns a new instance on each call.
        /// </summary>
        public class State { }

        public static State Default() { return new State(); }
    }
}
