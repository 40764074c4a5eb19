namespace Model
{
    public static class Define
    {
        /// <summary>
        /// True when hot-fix code runs under the ILRuntime AppDomain: the start-up then registers the log
        /// redirections and the generated CLR bindings on it.
        /// </summary>
        public static bool IsILRuntime = true;
    }
}
