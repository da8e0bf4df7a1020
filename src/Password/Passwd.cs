namespace RevoluionOS.Core.Password {
    // System namespaces:
    using System;
    using Cosmos.Core;

    internal class Passwd {
        public static string Cache = "";
        public static char cCache;

        public static int iCache;

        public static int lCache;

        public static string Password = Encrypt("admin");

        public static void SavePW(string Input) {
            Password = Encrypt(Input);
        }

        public static string Encrypt(string Input) {
            Cache = "";
            lCache = Input.Length;
            for (int i = 0; i < lCache; i++) {
                cCache = Input[i];
                if (cCache == 'a') {
                    iCache = 10;
                }
                else if (cCache == 'b') {
                    iCache = 11;
                }
                else if (cCache == 'c') {
                    iCache = 12;
                }
                else if (cCache == 'd') {
                    iCache = 13;
                }
                else if (cCache == 'e') {
                    iCache = 14;
                }
                else if (cCache == 'f') {
                    iCache = 15;
                }
                else if (cCache == 'g') {
                    iCache = 16;
                }
                else if (cCache == 'h') {
                    iCache = 17;
                }
                else if (cCache == 'i') {
                    iCache = 18;
                }
                else if (cCache == 'j') {
                    iCache = 19;
                }
                else if (cCache == 'k') {
                    iCache = 20;
                }
                else if (cCache == 'l') {
                    iCache = 21;
                }
                else if (cCache == 'm') {
                    iCache = 22;
                }
                else if (cCache == 'n') {
                    iCache = 23;
                }
                else if (cCache == 'o') {
                    iCache = 24;
                }
                else if (cCache == 'p') {
                    iCache = 25;
                }
                else if (cCache == 'q') {
                    iCache = 26;
                }
                else if (cCache == 'r') {
                    iCache = 27;
                }
                else if (cCache == 's') {
                    iCache = 28;
                }
                else if (cCache == 't') {
                    iCache = 29;
                }
                else if (cCache == 'u') {
                    iCache = 30;
                }
                else if (cCache == 'v') {
                    iCache = 31;
                }
                else if (cCache == 'w') {
                    iCache = 32;
                }
                else if (cCache == 'x') {
                    iCache = 33;
                }
                else if (cCache == 'y') {
                    iCache = 34;
                }
                else if (cCache == 'z') {
                    iCache = 35;
                }
                else {
                    iCache = cCache;
                }

                iCache = Math.Abs(((iCache * lCache) * 100 / iCache + lCache) *
                                  (int)Math.Pow((iCache * lCache), iCache) /
                                  (int)Math.Sqrt((iCache * lCache / 2)));

                Cache += iCache.ToString();
            }

            return Cache;
        }
    }
}
