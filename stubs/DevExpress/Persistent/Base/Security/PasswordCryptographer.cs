// Stand-in for the application framework's password hashing (salted hash of a user's password).
// A stand-in: SHA-512 over a random salt and the password, stored as "salt*hash" in Base64.
using System;
using System.Security.Cryptography;
using System.Text;

namespace DevExpress.Persistent.Base.Security
{
    public class PasswordCryptographer
    {
        public string GenerateSaltedPassword(string password)
        {
            byte[] salt = new byte[16];
            using (var rng = RandomNumberGenerator.Create()) rng.GetBytes(salt);
            return Convert.ToBase64String(salt) + "*" + Hash(salt, password);
        }

        public static bool VerifyHashedPassword(string saltedPassword, string password)
        {
            if (string.IsNullOrEmpty(saltedPassword)) return string.IsNullOrEmpty(password);
            string[] parts = saltedPassword.Split('*');
            if (parts.Length != 2) return false;
            return Hash(Convert.FromBase64String(parts[0]), password) == parts[1];
        }

        static string Hash(byte[] salt, string password)
        {
            byte[] text = Encoding.UTF8.GetBytes(password ?? string.Empty);
            byte[] all = new byte[salt.Length + text.Length];
            salt.CopyTo(all, 0);
            text.CopyTo(all, salt.Length);
            using (var sha = SHA512.Create()) return Convert.ToBase64String(sha.ComputeHash(all));
        }
    }

    public static class SecurityUserBase
    {
        public static bool ComparePassword(string storedPassword, string password)
        {
            return PasswordCryptographer.VerifyHashedPassword(storedPassword, password);
        }
    }
}
