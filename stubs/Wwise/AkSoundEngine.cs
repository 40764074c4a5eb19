// Stand-in for the Wwise sound engine (AkSoundEngine): banks loaded from memory. Nothing is played; the engine
// keeps each loaded bank (id, pointer, size) and refuses to unload a bank it never loaded.
using System;
using System.Collections.Generic;

public enum AKRESULT
{
    AK_NotImplemented = 0,
    AK_Success = 1,
    AK_Fail = 2,
    AK_InvalidParameter = 31,
    AK_IDNotFound = 15
}

public class AkSoundEngine
{
    public struct LoadedBank
    {
        public IntPtr ptr;
        public uint size;
    }

    /// <summary>The banks now loaded, by bank id.</summary>
    public static readonly Dictionary<uint, LoadedBank> loadedBanks = new Dictionary<uint, LoadedBank>();
    private static uint s_nextBankId = 1;

    public static AKRESULT LoadBank(IntPtr in_pInMemoryBankPtr, uint in_uInMemoryBankSize, out uint out_bankID)
    {
        out_bankID = 0;
        if (in_pInMemoryBankPtr == IntPtr.Zero || in_uInMemoryBankSize == 0)
        {
            return AKRESULT.AK_InvalidParameter;
        }
        lock (loadedBanks)
        {
            out_bankID = s_nextBankId++;
            loadedBanks[out_bankID] = new LoadedBank { ptr = in_pInMemoryBankPtr, size = in_uInMemoryBankSize };
        }
        return AKRESULT.AK_Success;
    }

    public static AKRESULT UnloadBank(uint in_bankID, IntPtr in_pInMemoryBankPtr)
    {
        lock (loadedBanks)
        {
            LoadedBank bank;
            if (!loadedBanks.TryGetValue(in_bankID, out bank) || bank.ptr != in_pInMemoryBankPtr)
            {
                return AKRESULT.AK_IDNotFound;
            }
            loadedBanks.Remove(in_bankID);
        }
        return AKRESULT.AK_Success;
    }
}
