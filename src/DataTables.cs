/// <summary>
/// Exposes typed lookups into four constant arrays loaded once from an embedded resource, plus a
/// helper that turns a byte array into an array. On first use, TableStore builds the resource name,
/// passes the resource stream through StreamBuffer.dzt and reads the int, long, float and double
/// sections in that order. Each getter indexes its section directly by id.
/// </summary>
internal class DataTables
{
	public static int GetInt(int id)
	{
		return DataTables.TableStore.Instance.Ints[id];
	}

	public static long GetLong(int id)
	{
		return DataTables.TableStore.Instance.Longs[id];
	}

	public static float GetFloat(int id)
	{
		return DataTables.TableStore.Instance.Floats[id];
	}

	public static double GetDouble(int id)
	{
		return DataTables.TableStore.Instance.Doubles[id];
	}

	public static System.Array Deserialize(byte[] data)
	{
		return DataTables.TableStore.Deserialize(data);
	}

	public static string GetResourceName()
	{
		// Each character is XORed with the same key on its own, so the loop direction does not
		// change the result.
		char[] array = "çüÙÛÅ".ToCharArray();
		for (int i = array.Length - 1; i >= 0; i--)
		{
			array[i] ^= '\u009d';
		}
		return new string(array);
	}

	private class TableStore
	{
		/// <summary>
		/// This must stay declared above Instance, because static initializers run in textual order
		/// and the constructor calls it.
		/// </summary>
		private static readonly DataTables.NameProvider resourceName = new DataTables.NameProvider(DataTables.GetResourceName);

		internal static readonly DataTables.TableStore Instance = new DataTables.TableStore();

		internal int[] Ints;

		internal long[] Longs;

		internal float[] Floats;

		internal double[] Doubles;

		static TableStore()
		{
		}

		private TableStore()
		{
			System.Reflection.Assembly executingAssembly = System.Reflection.Assembly.GetExecutingAssembly();
			System.IO.Stream stream = StreamBuffer.dzt(executingAssembly.GetManifestResourceStream(resourceName()));
			this.ReadTables(stream);
		}

		private void ReadTables(System.IO.Stream stream)
		{
			System.IO.BinaryReader binaryReader = new System.IO.BinaryReader(stream);
			// Each section starts with a count XORed with its own key. A count of zero or less
			// skips the section and leaves its array null, so its getter then throws.
			int num = binaryReader.ReadInt32() ^ 245346744;
			if (num > 0)
			{
				Ints = new int[num];
				// This fills from the last index down, so id 0 is the last value read.
				while ((num -= 1) >= 0)
				{
					Ints[num] = binaryReader.ReadInt32() ^ 1459053950;
				}
			}
			num = binaryReader.ReadInt32() ^ 1071044969;
			if (num > 0)
			{
				Longs = new long[num];
				while ((num -= 1) >= 0)
				{
					Longs[num] = binaryReader.ReadInt64() ^ 2040249271L;
				}
			}
			num = binaryReader.ReadInt32() ^ 1385311784;
			if (num > 0)
			{
				Floats = new float[num];
				while ((num -= 1) >= 0)
				{
					byte[] array = binaryReader.ReadBytes(4);
					// Only the first of the four bytes is unmasked. BitConverter reads them in
					// machine byte order.
					array[0] ^= 143;
					Floats[num] = System.BitConverter.ToSingle(array, 0);
				}
			}
			num = binaryReader.ReadInt32() ^ 304618291;
			if (num > 0)
			{
				Doubles = new double[num];
				while ((num -= 1) >= 0)
				{
					byte[] array2 = binaryReader.ReadBytes(8);
					array2[2] ^= 63;
					Doubles[num] = System.BitConverter.ToDouble(array2, 0);
				}
			}
		}

		internal static System.Array Deserialize(byte[] data)
		{
			System.IO.MemoryStream stream = new System.IO.MemoryStream(data);
			System.Runtime.Serialization.Formatters.Binary.BinaryFormatter binaryFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
			System.IO.MemoryStream memoryStream = StreamBuffer.dzt(stream);
			try
			{
				return (System.Array)binaryFormatter.Deserialize((System.IO.Stream)memoryStream);
			}
			finally
			{
				// Only the stream returned by dzt is disposed here.
				if (memoryStream != null)
				{
					memoryStream.Dispose();
				}
			}
		}
	}

	private delegate string NameProvider();
}
