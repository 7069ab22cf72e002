// Stand-in for the sign-in service's account store: a user's salted password hash (PBKDF2), verification code and reset token.
using System;
using System.ComponentModel.DataAnnotations.Schema;
using System.Security.Cryptography;
using System.Text;
using IZ.Core.Data;

namespace Veldetro.Core.Auth;

[Table("Credentials")]
public class TuneCredential : ModelId
{
    /// <summary>
    /// Every hash uses this count, so changing it makes stored hashes stop matching.
    /// </summary>
    private const int Iterations = 100_000;

    public string Salt { get; set; }

    public string PasswordHash { get; set; }

    public string VerifyCode { get; set; }

    public string ResetToken { get; set; }

    public void SetPassword(string password)
    {
        // A fresh 16-byte random salt on each set, so one password gives a different hash each
        // time.
        var salt = RandomNumberGenerator.GetBytes(16);
        Salt = Convert.ToBase64String(salt);
        PasswordHash = Hash(password, salt);
    }

    /// <summary>
    /// Rehashes with the stored salt and compares in fixed time; false at once when either the salt
    /// or the password is null.
    /// </summary>
    public bool CheckPassword(string password)
        => Salt != null && password != null && CryptographicOperations.FixedTimeEquals(
            Encoding.ASCII.GetBytes(Hash(password, Convert.FromBase64String(Salt))), Encoding.ASCII.GetBytes(PasswordHash ?? ""));

    /// <summary>
    /// PBKDF2 with SHA-256 giving 32 bytes, kept as base64.
    /// </summary>
    private static string Hash(string password, byte[] salt)
        => Convert.ToBase64String(Rfc2898DeriveBytes.Pbkdf2(password, salt, Iterations, HashAlgorithmName.SHA256, 32));
}
