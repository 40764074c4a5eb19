namespace Model
{
    public static class GlobalDefine
    {
        /// <summary>
        /// The camera's pitch in degrees.
        /// </summary>
        public static float s_cameraRotation = 30.0f;
    }
}
