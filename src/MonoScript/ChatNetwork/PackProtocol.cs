/*
 * Static bit masks for the flag byte of the chat packet header, with helpers that set, clear or
 * test one flag bit each. ChatSessionManager encodes with them, and ChatStreamPacketizer decodes
 * the sequence bit with them.
 */
using UnityEngine;
using System;

namespace MonoScript.ChatNetwork
{
    public class PackProtocol
    {

        public static byte FIRST_BYTE_MASK_COMPRESS = 1 << 6;

        //将这位置1时，序列号会整体占用4个字节，一般对方接收到上行数据后会带回一个序列号;
        public static byte FIRST_BYTE_MASK_HAS_SYNSEQ = 1 << 5;

        public static byte FIRST_BYTE_MASK_4_BYTE_LENGTH = 1 << 4;

        /// <summary>
        /// This field has no initializer, so it is 0 here. encodeEncrypt then returns bs unchanged
        /// when setting and only drops bit 7 when clearing.
        /// </summary>
        public static byte FIRST_BYTE_MASK_ENCRYPT;

        public static byte MASK = 0x7F;


        public static byte encodeEncrypt(byte bs, bool isEncrypt)
        {
            if (isEncrypt)
                return (byte)(bs | (FIRST_BYTE_MASK_ENCRYPT));

            return (byte)(bs & (FIRST_BYTE_MASK_ENCRYPT ^ MASK));
        }

        public static bool decodeCompress(sbyte maskByte)
        {
            // The sbyte is widened to int with sign extension, which only touches bits above 7, so
            // the tested bit is unaffected.
            return ((FIRST_BYTE_MASK_COMPRESS & maskByte) == 0) ? false : true;
        }

        public static byte encodeCompress(byte bs, bool isCompress)
        {
            if (isCompress)
                return (byte)(bs | FIRST_BYTE_MASK_COMPRESS);

            // Clearing ANDs with the mask XOR 0x7F, which drops both the flag bit and bit 7:
            // clearing compress in 0xD1 gives 0x11.
            return (byte)(bs & (FIRST_BYTE_MASK_COMPRESS ^ MASK));
        }

        public static bool decodeHasSynSeq(sbyte maskByte)
        {
            return ((FIRST_BYTE_MASK_HAS_SYNSEQ & maskByte) == 0) ? false : true;
        }

        public static byte encodeHasSynSeq(byte bs, bool hasSynSeq)
        {
            if (hasSynSeq) return (byte)(bs | FIRST_BYTE_MASK_HAS_SYNSEQ);

            return (byte)(bs & (FIRST_BYTE_MASK_HAS_SYNSEQ ^ MASK));
        }

        public static bool decode4ByteLength(sbyte maskByte)
        {
            return ((FIRST_BYTE_MASK_4_BYTE_LENGTH & maskByte) == 0) ? false : true;
        }

        public static byte encode4ByteLength(byte bs, bool is4ByteLength)
        {
            if (is4ByteLength) return (byte)(bs | FIRST_BYTE_MASK_4_BYTE_LENGTH);

            return (byte)(bs & (FIRST_BYTE_MASK_4_BYTE_LENGTH ^ MASK));
        }

    }
}
