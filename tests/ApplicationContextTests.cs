using System.Base;
using System.Reflection;
using Xunit;

namespace System.Base.Tests
{
    public class ApplicationContextTests
    {
        private static int[] Counts()
        {
            // Thirteen entries so slot n sits at index n; index 0 stays zero.
            int[] counts = new int[13];
            for (int slot = 1; slot <= 12; slot++)
            {
                // A renamed counter leaves field null and the next line throws.
                FieldInfo field = typeof(ApplicationContext).GetField("_count" + slot, BindingFlags.NonPublic | BindingFlags.Static);
                counts[slot] = (int)field.GetValue(null);
            }
            return counts;
        }

        [Fact]
        public void HashObjectMapCountsEachSlotInItsOwnCounter()
        {
            // The first call in a process fails for want of the hidden strings (see README).
            Record.Exception(() => ApplicationContext.HashObjectMap(1));

            // Slots 0 and 13 are outside 1 to 12 and must change no counter.
            for (int slot = 0; slot <= 13; slot++)
            {
                int[] before = Counts();
                ApplicationContext.HashObjectMap(slot);
                int[] after = Counts();
                for (int other = 1; other <= 12; other++)
                {
                    Assert.Equal(before[other] + (other == slot ? 1 : 0), after[other]);
                }
            }
        }

        [Fact]
        public void EncryptIsUndoneByDecrypt()
        {
            Type cipher = typeof(ApplicationContext).GetNestedType("SymmetricCipher", BindingFlags.NonPublic);
            // Non-ASCII characters check that UTF-8 survives the round trip.
            string text = "Zählung für Café ✓";
            // Sixteen ASCII characters make a 16-byte key, a size TripleDES accepts.
            string key = "0123456789abcdef";
            string encrypted = (string)cipher.GetMethod("Encrypt").Invoke(null, new object[] { text, key, "TripleDES" });
            string decrypted = (string)cipher.GetMethod("Decrypt").Invoke(null, new object[] { encrypted, key, "TripleDES" });
            Assert.NotEqual(text, encrypted);
            Assert.Equal(text, decrypted);
        }
    }
}
