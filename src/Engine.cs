/*
 * Builds a hardware fingerprint and supplies small hashing, cipher and encoding helpers. CPUID and
 * MBID each read one value through WMI, cache it in a static field and fall back to a second WMI
 * lookup when the cache is still empty. HardWareEnc hashes both values together with SHA-1 and
 * keeps nine picked hex characters. Any exception inside the two lookups turns into an empty
 * string rather than reaching the caller.
 */
using System;
using System.Collections;
using System.Management;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace ReBot_helper
{
	internal class Engine
	{
		[DllImport("user32.dll", EntryPoint = "SendMessage", CharSet = CharSet.Auto)]
		private static extern int SendMessage(IntPtr hWnd, int wMsg, IntPtr wParam, IntPtr lParam);

		/// <summary>
		/// Returns the cache as it stands, so it stays empty until CPUID has run and its search
		/// loop found a value.
		/// </summary>
		public static string Cpu_id
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Engine._cpu_id;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				Engine._cpu_id = value;
			}
		}

		public static string Mb_id
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return Engine._mb_id;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			private set
			{
				Engine._mb_id = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ScrollToBottom(TextBox tb)
		{
			// Sends the message to the text box's native handle and waits for it to be handled;
			// the return value is ignored.
			Engine.SendMessage(tb.Handle, 277, (IntPtr)7, IntPtr.Zero);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string CPUID()
		{
			string result;
			try
			{
				// The search runs only while the cache is empty, so later calls reuse the first
				// value found.
				if (Engine._cpu_id == "")
				{
					foreach (object obj in new ManagementObjectSearcher(StringTable.Texts.x18ZyIKtY(1380)).Get())
					{
						ManagementObject managementObject = (ManagementObject)obj;
						// A null result stops the loop but keeps any value already stored, so the
						// last non-null instance seen before it wins.
						if (managementObject == null || managementObject[StringTable.Texts.x18ZyIKtY(1462)] == null)
						{
							break;
						}
						Engine._cpu_id = managementObject[StringTable.Texts.x18ZyIKtY(1462)].ToString();
					}
				}
				if (Engine._cpu_id == "")
				{
					string text = string.Empty;
					// The fallback takes only the first instance and is not cached, so it repeats
					// on every call while the search finds nothing.
					using (ManagementObjectCollection.ManagementObjectEnumerator managementObjectEnumerator = new ManagementClass(StringTable.Texts.x18ZyIKtY(1488)).GetInstances().GetEnumerator())
					{
						while (managementObjectEnumerator.MoveNext())
						{
							text = ((ManagementObject)managementObjectEnumerator.Current).Properties[StringTable.Texts.x18ZyIKtY(1546)].Value.ToString();
							break;
						}
					}
					result = text;
				}
				else
				{
					result = Engine._cpu_id;
				}
			}
			catch (Exception)
			{
				result = "";
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string MBID()
		{
			string result;
			try
			{
				if (Engine._mb_id == "")
				{
					foreach (object obj in new ManagementObjectSearcher(StringTable.Texts.x18ZyIKtY(1558)).Get())
					{
						ManagementObject managementObject = (ManagementObject)obj;
						// The cast to string throws if the property holds another type; the catch
						// below then returns "".
						Engine._mb_id = (string)managementObject[StringTable.Texts.x18ZyIKtY(1642)];
					}
				}
				if (Engine.Mb_id == "")
				{
					string text = string.Empty;
					// The scope path is rebuilt from the local machine name on each call that
					// reaches the fallback.
					ManagementScope managementScope = new ManagementScope(StringTable.Texts.x18ZyIKtY(1670) + Environment.MachineName + StringTable.Texts.x18ZyIKtY(1678));
					managementScope.Connect();
					foreach (object obj2 in new ManagementObject(managementScope, new ManagementPath(StringTable.Texts.x18ZyIKtY(1704)), new ObjectGetOptions()).Properties)
					{
						PropertyData propertyData = (PropertyData)obj2;
						if (propertyData.Name == StringTable.Texts.x18ZyIKtY(1642))
						{
							// The result combines the property name and its value through the
							// table's format string, not the bare value; it is not cached.
							text = string.Format(StringTable.Texts.x18ZyIKtY(1772), propertyData.Name, Convert.ToString(propertyData.Value));
						}
					}
					result = text;
				}
				else
				{
					result = Engine.Mb_id;
				}
			}
			catch (Exception)
			{
				result = "";
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string HardWareEnc()
		{
			// Either part may be empty after a failed lookup, so two machines where both lookups
			// fail get the same fingerprint.
			string text = Engine.CPUID() + Engine.MBID();
			byte[] array = new ASCIIEncoding().GetBytes(text);
			SHA1Managed sha1Managed = new SHA1Managed();
			string text2 = "";
			text2 = Engine.ByteToString(sha1Managed.ComputeHash(array));
			// Picks the characters at positions 21, 12, 19, 7, 6, 18, 4, 1 and 10, giving 9
			// characters. Substring throws if the hex string is shorter than 22 characters.
			return (text2.Substring(21, 1) + text2.Substring(12, 1) + text2.Substring(19, 1) + text2.Substring(7, 1) + text2.Substring(6, 1) + text2.Substring(18, 1) + text2.Substring(4, 1) + text2.Substring(1, 1) + text2.Substring(10, 1)).ToUpper();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsCorrectHardware()
		{
			// With both lookups failing the length is 0, so this returns false; any three combined
			// characters are enough for true.
			return (CPUID() + MBID()).Length > 2;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static ArrayList GetStandardSchemes()
		{
			// A new list of 18 entries is built on each call, so callers may change it without
			// affecting later calls.
			return new ArrayList
			{
				StringTable.Texts.x18ZyIKtY(1796),
				StringTable.Texts.x18ZyIKtY(1806),
				StringTable.Texts.x18ZyIKtY(1818),
				StringTable.Texts.x18ZyIKtY(1828),
				StringTable.Texts.x18ZyIKtY(1840),
				StringTable.Texts.x18ZyIKtY(1852),
				StringTable.Texts.x18ZyIKtY(1862),
				StringTable.Texts.x18ZyIKtY(1876),
				StringTable.Texts.x18ZyIKtY(1886),
				StringTable.Texts.x18ZyIKtY(1896),
				StringTable.Texts.x18ZyIKtY(1908),
				StringTable.Texts.x18ZyIKtY(1920),
				StringTable.Texts.x18ZyIKtY(1932),
				StringTable.Texts.x18ZyIKtY(1944),
				StringTable.Texts.x18ZyIKtY(1954),
				StringTable.Texts.x18ZyIKtY(1966),
				StringTable.Texts.x18ZyIKtY(1978),
				StringTable.Texts.x18ZyIKtY(1988)
			};
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string HashPassword(string message)
		{
			// The message needs at least 8 characters or Substring throws. The characters at
			// positions 3, 7, 2, 4 and 1 form the HMAC key.
			string obj = message.Substring(3, 1) + message.Substring(7, 1) + message.Substring(2, 1) + message.Substring(4, 1) + message.Substring(1, 1);
			ASCIIEncoding asciiencoding = new ASCIIEncoding();
			byte[] bytes = asciiencoding.GetBytes(obj);
			HMACMD5 hmacmd = new HMACMD5(bytes);
			HMACSHA512 hmacsha = new HMACSHA512(bytes);
			byte[] bytes2 = asciiencoding.GetBytes(message);
			hmacmd.ComputeHash(bytes2);
			// The result is the HMAC-SHA512 of the whole message, turned into hex and uppercased.
			// ASCII encoding replaces non-ASCII characters with '?'.
			return Engine.ByteToString(hmacsha.ComputeHash(bytes2)).ToUpper();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string CreateMD5(string input)
		{
			MD5 md = MD5.Create();
			byte[] bytes = Encoding.ASCII.GetBytes(input);
			byte[] array = md.ComputeHash(bytes);
			StringBuilder stringBuilder = new StringBuilder();
			for (int num = 0; num < array.Length; num++)
			{
				// Each of the 16 hash bytes is formatted separately and appended in order.
				stringBuilder.Append(array[num].ToString(StringTable.Texts.x18ZyIKtY(2002)));
			}
			return stringBuilder.ToString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ByteToString(byte[] buff)
		{
			string text = "";
			byte[] array = buff;
			for (int num = 0; num < array.Length; num++)
			{
				byte b = array[num];
				// Builds the string by repeated concatenation; an empty array yields "".
				text += string.Format(StringTable.Texts.x18ZyIKtY(2010), b);
			}
			return text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string RC4(string input, string key)
		{
			StringBuilder stringBuilder = new StringBuilder();
			int num = 0;
			int num2 = 0;
			int num3 = 0;
			int[] array = new int[256];
			int i;
			for (i = 0; i < 256; i++)
			{
				array[i] = i;
			}
			for (i = 0; i < 256; i++)
			{
				// An empty key makes i % key.Length throw DivideByZeroException.
				num3 = (int)key[i % key.Length] + array[i] + num3 & 255;
				num = array[i];
				array[i] = array[num3];
				array[num3] = num;
			}
			// The keystream depends only on the key and the position, so running the output
			// through again with the same key restores the input. The num3 value left by the loop
			// above carries into this one.
			for (i = 0; i < input.Length; i++)
			{
				num2 = i % 256;
				num3 = (array[num2] + num3) % 256;
				num = array[num2];
				array[num2] = array[num3];
				array[num3] = num;
				// The XOR changes only the low 8 bits, so characters above 255 keep their high
				// byte.
				stringBuilder.Append((char)((int)input[i] ^ array[(array[num2] + array[num3]) % 256]));
			}
			return stringBuilder.ToString();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static byte[] GetBytes(string str)
		{
			byte[] array = new byte[str.Length * 2];
			// Copies the raw UTF-16 code units, two bytes per character, in the process's native
			// byte order; an empty string gives an empty array.
			Buffer.BlockCopy(str.ToCharArray(), 0, array, 0, array.Length);
			return array;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static Engine()
		{
			// Both caches start as "" because the lookups test against "". Left null, the cache
			// tests would fail and CPUID would return null.
			Engine._cpu_id = "";
			Engine._mb_id = "";
		}

		private static string _cpu_id;

		private static string _mb_id;
	}
}
