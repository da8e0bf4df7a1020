namespace RevoluionOS.Core.Password {
    // System namespaces:
    using System;
    using System.Security.Cryptography;
    using Cosmos.Core;

    internal class Passwd {
        /// <summary>
        /// The salt of the stored password: random, and new for each password saved.
        /// </summary>
        public static byte[] Salt = RandomNumberGenerator.GetBytes(16);

        /// <summary>
        /// Salt is declared above, so it is set before this initializer calls Encrypt.
        /// </summary>
        public static string Password = Encrypt("admin");

        public static void SavePW(string Input) {
            // A new salt is drawn before hashing, because Encrypt reads the current Salt.
            Salt = RandomNumberGenerator.GetBytes(16);
            Password = Encrypt(Input);
        }

        /// <summary>
        /// The digest of a password under the stored password's salt: PBKDF2 with SHA-256, as hex.
        /// </summary>
        public static string Encrypt(string Input) {
            return Convert.ToHexString(Rfc2898DeriveBytes.Pbkdf2(Input, Salt, 100000, HashAlgorithmName.SHA256, 32));
        }
    }
}
