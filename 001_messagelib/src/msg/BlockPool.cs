/*
 * Supplies byte arrays to the writer streams: pop always allocates a fresh array of exactly
 * need_len bytes, and push accepts an array back without keeping it.
 */
namespace msg
{
    public class BlockPool
    {
		protected int len_to_block(int len)
		{
			int block_len = 1;
			int count = 0;
			while (block_len < len) {
				block_len = block_len * 2;
				count = count + 1;
				if (count >= 30) {
					break;
				}
			}
			return block_len;
		}

		public byte[] pop(int need_len)
		{
			int block_len = len_to_block(need_len);
			if (block_len < need_len) {
				return new byte[need_len];
			}
			return new byte[need_len];
		}

		public void push(byte[] data)
		{
		}
    }
}
