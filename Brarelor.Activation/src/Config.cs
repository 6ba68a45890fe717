namespace Brarelor.Activation
{
    public static class Config
    {
        /// <summary>
        /// False until a registration succeeds; the wizard sets it from the licence service's answer.
        /// </summary>
        public static bool Registered;
    }
}
