/*
 * Declares a static class whose one method has an empty body.
 */
namespace Ice
{
    using System.Security.Cryptography;

    public static class IceEncryption
    {
        public static void GeneratePublicPrivateKey()
        {
        }
    }
 
}
