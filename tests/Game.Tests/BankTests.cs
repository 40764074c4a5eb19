/*
 * Loads a 37-byte bank through BankObject, then checks in the stub engine's loadedBanks table that
 * the engine got a 16-byte-aligned pointer holding the same bytes, and that destroy removes the
 * bank.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Xunit;

namespace Game.Tests
{
    public class BankTests
    {
        [Fact]
        public void BankObjectHandsAnAlignedCopyToTheSoundEngineAndUnloadsIt()
        {
            byte[] data = Enumerable.Range(1, 37).Select(i => (byte)i).ToArray();
            var before = AkSoundEngine.loadedBanks.Keys.ToList();
            var bank = new BankObject();
            bank.initBankData(data);

            // Keys loaded before this test are excluded, so Single fails unless exactly one new
            // bank appeared; a pointer whose low four bits are zero is a multiple of 16.
            var loaded = AkSoundEngine.loadedBanks.Single(b => !before.Contains(b.Key));
            Assert.Equal(0, loaded.Value.ptr.ToInt64() & 15);
            Assert.Equal((uint)data.Length, loaded.Value.size);
            byte[] seen = new byte[data.Length];
            Marshal.Copy(loaded.Value.ptr, seen, 0, seen.Length);
            Assert.Equal(data, seen);

            bank.destroy();
            Assert.False(AkSoundEngine.loadedBanks.ContainsKey(loaded.Key));
        }
    }
}
