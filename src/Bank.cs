/*
 * Loads a sound bank from a managed byte array. BankObject hands the bytes to WwiseMemObject,
 * which pins them and returns a pointer and size that AkSoundEngine.LoadBank reads in place. When
 * the array's address is not 16-byte aligned, it first copies the bytes into a larger, aligned,
 * pinned buffer. The pin is released by destroy after a successful UnloadBank, or by the
 * finalizer, so the bytes stay fixed while the engine holds the bank.
 */
using System;

public class BankObject
{
    private WwiseMemObject _memObj;
    private IntPtr _memPtr;
    private uint _uiBankId;
    public BankObject()
    {
    }

    public void initBankData(byte[] data)
    {
        _memObj = new WwiseMemObject();
        uint bankMemSize = 0;
        // bankMemSize comes back 0 if pinning throws. The id written to _uiBankId is the one
        // destroy later unloads.
        _memPtr = _memObj.AllocateMem(data, out bankMemSize);

        AkSoundEngine.LoadBank(_memPtr, bankMemSize, out _uiBankId);
    }

    public void destroy()
    {
        AKRESULT res = AkSoundEngine.UnloadBank(_uiBankId, _memPtr);
        // Pinned memory is freed only after the engine confirms the unload, because the engine
        // reads the bank from that memory.
        if (res == AKRESULT.AK_Success)
        {
            if (_memObj != null)
            {
                _memObj.destroy();
                _memObj = null;
            }
        }
    }

    ~BankObject()
    {
        if (_memObj != null)
        {
            _memObj.destroy();
            _memObj = null;
        }
    }
}

public class WwiseMemObject
{
    private const int WaitMs = 50;
    private const long AK_BANK_PLATFORM_DATA_ALIGNMENT = 16;
    private const long AK_BANK_PLATFORM_DATA_ALIGNMENT_MASK = 15;

    private System.Runtime.InteropServices.GCHandle ms_pinnedArray;
    private IntPtr ms_pInMemoryBankPtr = System.IntPtr.Zero;

    public WwiseMemObject()
    {
    }

    private uint AllocateAlignedBuffer(byte[] data)
    {
        uint uSize = 0;
        try
        {
            ms_pinnedArray = System.Runtime.InteropServices.GCHandle.Alloc(data, System.Runtime.InteropServices.GCHandleType.Pinned);
            ms_pInMemoryBankPtr = ms_pinnedArray.AddrOfPinnedObject();
            uSize = (uint)data.Length;
            if ((ms_pInMemoryBankPtr.ToInt64() & AK_BANK_PLATFORM_DATA_ALIGNMENT_MASK) != 0)
            {
                byte[] managedBuffer = new byte[data.Length + AK_BANK_PLATFORM_DATA_ALIGNMENT];
                System.Runtime.InteropServices.GCHandle pinnedHandle = System.Runtime.InteropServices.GCHandle.Alloc(managedBuffer, System.Runtime.InteropServices.GCHandleType.Pinned);
                IntPtr nativePtr = pinnedHandle.AddrOfPinnedObject();

                int iOffset = 0;
                if ((nativePtr.ToInt64() & AK_BANK_PLATFORM_DATA_ALIGNMENT_MASK) != 0)
                {
                    // Adding 15 and masking with -16 rounds up to the next multiple of 16. For
                    // example, 0x1008 + 15 = 0x1017, which masks to 0x1010 and gives iOffset 8.
                    // The 16 extra bytes in managedBuffer cover any offset up to 15.
                    long NewAddr = (nativePtr.ToInt64() + AK_BANK_PLATFORM_DATA_ALIGNMENT_MASK) & -AK_BANK_PLATFORM_DATA_ALIGNMENT;
                    iOffset = (int)(NewAddr - nativePtr.ToInt64());
                    nativePtr = new System.IntPtr(NewAddr);
                }

                System.Array.Copy(data, 0, managedBuffer, iOffset, data.Length);
                ms_pInMemoryBankPtr = nativePtr;

                // The first pin is swapped for the new one, so destroy frees the handle that
                // actually backs ms_pInMemoryBankPtr.
                ms_pinnedArray.Free();
                ms_pinnedArray = pinnedHandle;
            }
        }
        catch
        {
            // A failed allocation reports size 0, so no bank is loaded from a bad pointer.
            uSize = 0;
        }
        return uSize;
    }
    public IntPtr AllocateMem(byte[] data, out uint uiMemSize)
    {
        uiMemSize = AllocateAlignedBuffer(data);

        return ms_pInMemoryBankPtr;
    }
    public void destroy()
    {
        if (ms_pInMemoryBankPtr != System.IntPtr.Zero)
            ms_pinnedArray.Free();
    }
}
