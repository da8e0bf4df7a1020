namespace RevoluionOS.Core.Graphics
{
    class Logo
    {
        /// <summary>
        /// The wedge that Logo_bg draws, 10 by 10: each row going up is one pixel narrower and
        /// starts one pixel further right.
        /// </summary>
        public static uint[] Logomedium = new uint[]
        {
            0,0,0,0,0,0,0,0,0,1,
            0,0,0,0,0,0,0,0,1,1,
            0,0,0,0,0,0,0,1,1,1,
            0,0,0,0,0,0,1,1,1,1,
            0,0,0,0,0,1,1,1,1,1,
            0,0,0,0,1,1,1,1,1,1,
            0,0,0,1,1,1,1,1,1,1,
            0,0,1,1,1,1,1,1,1,1,
            0,1,1,1,1,1,1,1,1,1,
            1,1,1,1,1,1,1,1,1,1
        };
    }
}
