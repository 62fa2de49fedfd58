using System.Security.Cryptography;

namespace TALDANEX.TALDANEXClient.ClientStorage
{
    /// <summary>
    /// Protects the data store file so that only the same user can read it back.
    /// </summary>
    public class DataProtector
    {
        /// <summary>
        /// USE_USER_STORE ties the data to the current user.
        /// </summary>
        public enum Store { USE_USER_STORE }
        private DataProtectionScope _scope;

        public DataProtector(Store store)
        {
            _scope = DataProtectionScope.CurrentUser;
        }

        /// <summary>
        /// The entropy may be null; the same entropy must be given to Decrypt.
        /// </summary>
        public byte[] Encrypt(byte[] plainText, byte[] optionalEntropy)
        {
            return ProtectedData.Protect(plainText, optionalEntropy, _scope);
        }

        /// <summary>
        /// Throws CryptographicException when the data was not protected by this user.
        /// </summary>
        public byte[] Decrypt(byte[] cipherText, byte[] optionalEntropy)
        {
            return ProtectedData.Unprotect(cipherText, optionalEntropy, _scope);
        }
    }
}
