namespace MeldeVel.Service.Servicos.Api.Models
{
    /// <summary>
    /// System.Security.Cryptography.CryptographicOperations does not exist on .NET Framework 4.8:
    /// the same fixed-time comparison, so the time taken does not depend on where the bytes differ.
    /// </summary>
    internal static class CryptographicOperations
    {
        public static bool FixedTimeEquals(byte[] left, byte[] right)
        {
            if (left.Length != right.Length)
                return false;

            int diferenca = 0;
            for (int i = 0; i < left.Length; i++)
                diferenca |= left[i] ^ right[i];

            return diferenca == 0;
        }
    }
}
