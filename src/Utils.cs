/*
 * Static helpers for a Unity game client: text splitting and width-based truncation, hex colours,
 * duration and large-number formatting, file utilities, decimal digit packing, currency lookups,
 * scene-id predicates, equipment-star effects, terrain sampling, payment requests and reflection
 * probes of environment flags. Most methods read tables through DataInstance and state through
 * GameManager, and each stands alone. The formatters use unit strings that only InitCommonStr
 * fills, so it must run first. Star effects flow from OnEquipStarCountChange or
 * ProcessEquipStarEffect through AnalyzeEquipStarEffect to AddEquipStarEffect, whose load callback
 * OnLoadEquipStarEffect parents the instance and tints renderers through the shared m_prop block.
 * Pay throttles repeat requests through nextPayTime.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using Games.GlobeDefine;
using Games.LogicObj;
using LitJson;
using Garrevex;
using UnityEngine;
using UnityEngine.AI;

public class Utils
{
	/// <summary>
	/// Item quality levels compared with a common item's Quality (the values of EItemQuality).
	/// </summary>
	public enum ItemQuality
	{
		purple = (int)EItemQuality.ITEM_QUALITY_PURPLE,
	}

	/// <summary>
	/// Item type prefixes: the leading digits of item ids that are put together from their fields.
	/// </summary>
	public enum ENUM_ITEMTYPE
	{
		ITEM_TYPE_SZ_EQUIP = 0,
	}

	/// <summary>
	/// Filled lazily by IsExternScreenNotLimit from client config row 10001, split on '|'. It stays
	/// null until the first call and is never reloaded afterwards, so later config changes are not
	/// seen.
	/// </summary>
	private static List<string> externScreenNotLimit;

	/// <summary>
	/// The Time.time before which Pay refuses a new request. Pay moves it 2 seconds ahead only
	/// after the voucher redirects have been passed over.
	/// </summary>
	private static float nextPayTime;

	/// <summary>
	/// This field and the ten after it are assigned only in InitCommonStr and stay null until then.
	/// The number formatters pass some of them to string.Format as the format, which throws
	/// ArgumentNullException when the format is null.
	/// </summary>
	public static string Ji;

	public static string Day;

	public static string Hour;

	public static string Hour2;

	public static string Minute;

	public static string Minute2;

	public static string Second;

	/// <summary>
	/// YiYi, WanYi, Yi and Wan are used as composite formats, so any {0} in them receives the
	/// scaled value. Hour2, Minute and Second are appended as plain text after a number.
	/// </summary>
	public static string YiYi;

	public static string WanYi;

	public static string Yi;

	public static string Wan;

	public static string QianWan;

	/// <summary>
	/// Splits str on the literal separator regix (IndexOf, not a regular expression) into one slot
	/// per entry of nTypeList. An empty field becomes "--" unless its type is "string" (compared
	/// case-insensitively), in which case it becomes string.Empty. Example with separator "," and
	/// three int types: "a,,b" gives ["a","--","b"]. Fewer fields than types leave the trailing
	/// slots null; more fields than types run past the array end and throw.
	/// </summary>
	public static string[] MySplit(string str, string[] nTypeList, string regix)
	{
		// Null or empty input returns null rather than an array, so callers must check before
		// indexing.
		if (string.IsNullOrEmpty(str))
		{
			return null;
		}
		string[] fields = new string[nTypeList.Length];
		int fieldIndex = 0;
		int sepPos;
		// The bound is <= rather than < so that, after a trailing separator, one more pass runs
		// with i == str.Length and records the empty last field.
		for (int i = 0; i <= str.Length; i = sepPos + 1)
		{
			sepPos = str.IndexOf(regix, i);
			// No separator remains: the rest of the string is the final field. An empty rest under
			// a non-string type becomes "--", as an empty middle field does.
			if (sepPos < 0)
			{
				string rest = str.Substring(i);
				if (string.IsNullOrEmpty(rest) && nTypeList[fieldIndex].ToLower() != "string")
				{
					fields[fieldIndex++] = "--";
					break;
				}
				fields[fieldIndex++] = rest;
				break;
			}
			// A separator directly at i means the field between two separators is empty.
			if (i == sepPos)
			{
				if (nTypeList[fieldIndex].ToLower() != "string")
				{
					fields[fieldIndex++] = "--";
				}
				else
				{
					fields[fieldIndex++] = string.Empty;
				}
			}
			else
			{
				fields[fieldIndex++] = str.Substring(i, sepPos - i);
			}
		}
		return fields;
	}

	/// <summary>
	/// Clones resObject under parentObject, with its local position zeroed and its local scale set
	/// to one. Local rotation is not reset, so the clone keeps the world rotation it was
	/// instantiated with. Returns null, creating nothing, when either object is null.
	/// </summary>
	public static GameObject BindObjToParent(GameObject resObject, GameObject parentObject, string name = null)
	{
		if (null == resObject || null == parentObject)
		{
			return null;
		}
		GameObject gameObject = UnityEngine.Object.Instantiate(resObject);
		Transform transform = gameObject.transform;
		transform.parent = parentObject.transform;
		transform.localPosition = Vector3.zero;
		transform.localScale = Vector3.one;
		if (name != null)
		{
			gameObject.name = name;
		}
		return gameObject;
	}

	/// <summary>
	/// Turns a colour string into a Color with alpha 1. It accepts six hex digits "RRGGBB" or the
	/// bracketed eight-character form "[RRGGBB]". With nQuailtyColor set, strColor is replaced by
	/// GetItemNameColor(nQuailtyNum) first. Example: "FF8000" gives red 255, green 128, blue 0, so
	/// (1, 0.502, 0). Null gives white and any other length gives black; six characters that are
	/// not hex make Convert.ToInt64 throw a FormatException.
	/// </summary>
	public static Color GetColorByString(string strColor = null, bool nQuailtyColor = false, int nQuailtyNum = 1)
	{
		if (nQuailtyColor)
		{
			strColor = GetItemNameColor(nQuailtyNum);
		}
		if (strColor == null)
		{
			return Color.white;
		}
		// Strips the brackets only when '[' is the first character and ']' the eighth, so
		// "[RRGGBB]" is reduced to its six digits.
		if (strColor.Length == 8 && strColor.IndexOf("[") == 0 && strColor.IndexOf("]") == 7)
		{
			strColor = strColor.Substring(1, 6);
		}
		if (strColor.Length == 6)
		{
			long rgb = Convert.ToInt64(strColor, 16);
			long red = (rgb & 0xFF0000) >> 16;
			long green = (rgb & 0xFF00) >> 8;
			long blue = rgb & 0xFF;
			return new Color((float)red * 1f / 255f, (float)green * 1f / 255f, (float)blue * 1f / 255f);
		}
		return Color.black;
	}

	/// <summary>
	/// Maps quality 0–9 to a six-digit hex string without brackets, the form GetColorByString
	/// parses. Qualities 8 and 9 share quality 7's value. Any other quality keeps the initial
	/// value, the same string as quality 0.
	/// </summary>
	public static string GetItemNameColor(int nQuality)
	{
		string result = "FFFFFF";
		switch (nQuality)
		{
		case 0:
			result = "FFFFFF";
			break;
		case 1:
			result = "34BA45";
			break;
		case 2:
			result = "2386c6";
			break;
		case 3:
			result = "7d5ac4";
			break;
		case 4:
			result = "e9852e";
			break;
		case 5:
			result = "cc3030";
			break;
		case 6:
			result = "dcb31e";
			break;
		case 7:
			result = "ee5c9d";
			break;
		case 8:
		case 9:
			result = "ee5c9d";
			break;
		}
		return result;
	}

	/// <summary>
	/// The same quality scale as GetItemNameColor, but each value is wrapped in brackets;
	/// GetColorByString also accepts that form. Qualities outside 0–9 keep the initial value.
	/// </summary>
	public static string GetFellowNameColor(int nQuality)
	{
		string result = "[FBFFFF]";
		switch (nQuality)
		{
		case 0:
			result = "[FFFFFF]";
			break;
		case 1:
			result = "[34BA45]";
			break;
		case 2:
			result = "[32afff]";
			break;
		case 3:
			result = "[af87ff]";
			break;
		case 4:
			result = "[e9852e]";
			break;
		case 5:
			result = "[cc3030]";
			break;
		case 6:
			result = "[dcb31e]";
			break;
		case 7:
			result = "[ee5c9d]";
			break;
		case 8:
		case 9:
			result = "[ee5c9d]";
			break;
		}
		return result;
	}

	/// <summary>
	/// True only when "[em=" occurs and a ']' appears at or after its first occurrence, so a ']'
	/// that comes only before the tag does not count. A null text throws NullReferenceException.
	/// </summary>
	public static bool IsContainEmotion(string text)
	{
		return text.Contains("[em=") && text.Substring(text.IndexOf("[em=")).Contains("]");
	}

	/// <summary>
	/// Checks only that both tags occur somewhere in the text; their order and nesting are not
	/// checked.
	/// </summary>
	public static bool IsContainChatLink(string text)
	{
		return text.Contains("<a>") && text.Contains("</a>");
	}

	/// <summary>
	/// Display width in half-width units: characters below U+0080 count 1 and all others count 2.
	/// It counts UTF-16 code units, so a character stored as a surrogate pair counts 4. Example:
	/// "ab" followed by one CJK character gives 1 + 1 + 2 = 4.
	/// </summary>
	public static int GetStrCharNum(string text)
	{
		int width = 0;
		int i = 0;
		int length = text.Length;
		for (; i < length; i++)
		{
			if (text[i] < '\u0080')
			{
				width++;
			}
			else
			{
				width += 2;
			}
		}
		return width;
	}

	/// <summary>
	/// Converts the width from GetStrCharNum into full-width units, rounding up: a width of 4 gives
	/// 2 and a width of 3 (1.5) also gives 2.
	/// </summary>
	public static int GetStrTextNum(string text)
	{
		return Mathf.CeilToInt((float)GetStrCharNum(text) / 2f);
	}

	/// <summary>
	/// Cuts text to a width limit of 2 * num, measured as in GetStrCharNum. When the limit is
	/// reached exactly, a wide character at that point is kept and an ASCII one is dropped.
	/// Examples with num = 1: "abcd" gives "a" and three CJK characters give the first one. A
	/// string no wider than the limit is returned unchanged.
	/// </summary>
	public static string GetStrTextWithNum(string text, int num)
	{
		int width = 0;
		for (int i = 0; i < text.Length; i++)
		{
			if (text[i] < '\u0080')
			{
				width++;
			}
			else
			{
				width += 2;
			}
			if (width == 2 * num)
			{
				if (text[i] < '\u0080')
				{
					text = text.Substring(0, i);
				}
				else
				{
					text = text.Substring(0, i + 1);
				}
				break;
			}
			// A wide character crosses the limit, so the string is cut before it. There is no
			// break, but the shortened text has length i, so the loop condition fails on the next
			// pass.
			if (width > 2 * num)
			{
				text = text.Substring(0, i);
			}
		}
		return text;
	}

	/// <summary>
	/// Writes seconds as HH:MM:SS. Hours are not wrapped at 24, so 90000 gives "25:00:00", and 100
	/// or more hours print three digits. Example: 3725 gives "01:02:05". Zero or negative values
	/// show "00:00:00", and a null label is ignored.
	/// </summary>
	public static void SetTimeDiffToLabel(UILabel label, int timeDiff)
	{
		if (null == label)
		{
			return;
		}
		if (timeDiff <= 0)
		{
			label.text = "00:00:00";
		}
		else
		{
			label.text = $"{timeDiff / 3600,2:D2}:{timeDiff % 3600 / 60,2:D2}:{timeDiff % 60,2:D2}";
		}
	}

	/// <summary>
	/// The same HH:MM:SS format as SetTimeDiffToLabel, returned as a string; the long overload
	/// below behaves the same for larger values.
	/// </summary>
	public static string GetTimeDiffFormatString(int timeDiff)
	{
		if (timeDiff <= 0)
		{
			return "00:00:00";
		}
		return $"{timeDiff / 3600,2:D2}:{timeDiff % 3600 / 60,2:D2}:{timeDiff % 60,2:D2}";
	}

	public static string GetTimeDiffFormatString(long timeDiff)
	{
		if (timeDiff <= 0)
		{
			return "00:00:00";
		}
		return $"{timeDiff / 3600,2:D2}:{timeDiff % 3600 / 60,2:D2}:{timeDiff % 60,2:D2}";
	}

	/// <summary>
	/// Destroys every child of grid at once. Indexes go from last to first because each
	/// DestroyImmediate removes its child from the hierarchy straight away and shifts the later
	/// indexes down. DestroyImmediate, unlike Destroy, leaves childCount at zero before the method
	/// returns.
	/// </summary>
	public static void CleanGrid(GameObject grid)
	{
		if (null == grid)
		{
			return;
		}
		Transform transform = grid.transform;
		for (int num = transform.childCount - 1; num >= 0; num--)
		{
			UnityEngine.Object.DestroyImmediate(transform.GetChild(num).gameObject);
		}
		transform.DetachChildren();
	}

	/// <summary>
	/// Converts a server direction in radians to a yaw rotation: yaw = 90 − rad·180/π. So 0 rad
	/// faces yaw 90° and π/2 faces yaw 0°. DirClientToServer applies the inverse.
	/// </summary>
	public static Quaternion DirServerToClient(float rad)
	{
		return Quaternion.Euler(0f, 90f - rad * 180f / 3.1415927f, 0f);
	}

	/// <summary>
	/// Inverse of DirServerToClient: π/2 − yaw·π/180. Since eulerAngles.y lies in [0, 360), the
	/// result lies in (−3π/2, π/2]; for example yaw 270° gives −π. NormaliseDirection can bring it
	/// back into range.
	/// </summary>
	public static float DirClientToServer(Quaternion rotate)
	{
		return 1.5707964f - rotate.eulerAngles.y * 3.1415927f / 180f;
	}

	/// <summary>
	/// Wraps an angle in radians into [0, 2π]; values already in [0, 2π) pass through unchanged.
	/// Example: 7.0 minus one whole turn gives about 0.717, and −1 plus one turn gives about 5.283.
	/// The clamps after each branch absorb float rounding, so exactly −2π comes out as 2π, not 0.
	/// </summary>
	public static float NormaliseDirection(float fDirection)
	{
		float twoPi = (float)Math.PI * 2f;
		float direction = fDirection;
		if (direction >= twoPi)
		{
			direction -= (float)(int)(fDirection / twoPi) * twoPi;
			direction = ((direction <= 0f) ? 0f : direction);
			direction = ((direction >= twoPi) ? twoPi : direction);
		}
		else if (direction < 0f)
		{
			// Adds one more whole turn than the truncated quotient gives, so any negative value
			// ends up non-negative.
			direction += (float)((int)(0f - fDirection / twoPi) + 1) * twoPi;
			direction = ((direction <= 0f) ? 0f : direction);
			direction = ((direction >= twoPi) ? twoPi : direction);
		}
		return direction;
	}

	/// <summary>
	/// iOS reads from dataPath + "/Raw"; Android and every other platform use streamingAssetsPath.
	/// </summary>
	public static string GetStreamingAssetPath()
	{
		string result = string.Empty;
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			result = Application.dataPath + "/Raw";
		}
		else if (Application.platform == RuntimePlatform.Android)
		{
			result = Application.streamingAssetsPath;
		}
		else
		{
			result = Application.streamingAssetsPath;
		}
		return result;
	}

	/// <summary>
	/// Makes sure a directory exists, creating it one level at a time. Backslashes are first
	/// normalised to '/'. If the final segment contains a dot, it is treated as a file name and
	/// removed: "a\b\c.txt" becomes "a/b". This applies to any final segment with a dot, including
	/// a directory name.
	/// </summary>
	public static void CheckTargetPath(string targetPath)
	{
		targetPath = targetPath.Replace('\\', '/');
		int dotPos = targetPath.LastIndexOf('.');
		int slashPos = targetPath.LastIndexOf('/');
		if (dotPos > 0 && slashPos < dotPos)
		{
			targetPath = targetPath.Substring(0, slashPos);
		}
		if (Directory.Exists(targetPath))
		{
			return;
		}
		// Builds each prefix in turn ("a/", then "a/b/") and creates the ones that are missing. A
		// leading '/' gives an empty first segment, so an absolute path starts from "/".
		string[] segments = targetPath.Split('/');
		string dirPath = string.Empty;
		int segmentCount = segments.Length;
		for (int i = 0; i < segmentCount; i++)
		{
			dirPath = dirPath + segments[i] + "/";
			if (!Directory.Exists(dirPath))
			{
				Directory.CreateDirectory(dirPath);
			}
		}
	}

	/// <summary>
	/// Clears every existing onClick delegate before adding callback, so calling this again
	/// replaces the handler instead of stacking a second one.
	/// </summary>
	internal static void RegistButtonOnClickEnvent(UIButton uIButton, EventDelegate.Callback callback)
	{
		uIButton.onClick.Clear();
		EventDelegate.Add(uIButton.onClick, callback);
	}

	/// <summary>
	/// Recursive delete: files first, then subfolders depth-first, then the folder itself. That
	/// order matters because Directory.Delete without the recursive flag only removes an empty
	/// directory. A path that does not exist is a no-op.
	/// </summary>
	public static void DeleteFolder(string path)
	{
		if (Directory.Exists(path))
		{
			LogModule.DebugLog("del folder" + path);
			string[] files = Directory.GetFiles(path);
			foreach (string path2 in files)
			{
				File.Delete(path2);
			}
			string[] directories = Directory.GetDirectories(path);
			foreach (string path3 in directories)
			{
				DeleteFolder(path3);
			}
			Directory.Delete(path);
		}
	}

	/// <summary>
	/// Deletes only the files directly in path; subfolders and their contents are kept.
	/// </summary>
	public static void DltAllFiles(string path)
	{
		if (Directory.Exists(path))
		{
			string[] files = Directory.GetFiles(path);
			for (int i = 0; i < files.Length; i++)
			{
				File.Delete(files[i]);
			}
		}
	}

	/// <summary>
	/// Copies only the top-level files of srcPath into distPath, overwriting files with the same
	/// name. distPath is created through CheckTargetPath, so a final segment containing a dot would
	/// be treated as a file name there.
	/// </summary>
	public static void CopyPathFile(string srcPath, string distPath)
	{
		if (!Directory.Exists(srcPath))
		{
			return;
		}
		CheckTargetPath(distPath);
		string[] files = Directory.GetFiles(srcPath);
		for (int i = 0; i < files.Length; i++)
		{
			File.Copy(files[i], distPath + "/" + Path.GetFileName(files[i]), true);
		}
	}

	/// <summary>
	/// Returns the file's MD5 as 32 uppercase hex digits, since BitConverter writes uppercase pairs
	/// joined by '-' and the dashes are removed. FileShare.ReadWrite lets it hash a file that
	/// another handle has open for writing. Any exception is logged and turned into an empty
	/// string.
	/// </summary>
	public static string GetMD5Hash(string pathName)
	{
		string text = string.Empty;
		MD5CryptoServiceProvider mD5CryptoServiceProvider = new MD5CryptoServiceProvider();
		try
		{
			FileStream fileStream = new FileStream(pathName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
			byte[] value = mD5CryptoServiceProvider.ComputeHash(fileStream);
			fileStream.Close();
			return BitConverter.ToString(value).Replace("-", string.Empty);
		}
		catch (Exception ex)
		{
			LogModule.ErrorLog("read md5 file error :" + pathName + " e: " + ex.ToString());
		}
		return text;
	}

	/// <summary>
	/// Does nothing without a SoundManager or a Tab_Sounds row for the id. With a row, the music
	/// itself plays only when the SystemMusic preference is 1, but Event_SceneSoundControl(true) is
	/// fired either way.
	/// </summary>
	public static void PlaySceneMusic(int nSoundID)
	{
		if (!(GameManager.gameManager.SoundManager == null))
		{
			Tab_Sounds soundTab = DataInstance<Tab_Sounds>.Instance.GetDataById(nSoundID);
			if (soundTab != null)
			{
				if (PlayerPreferenceData.SystemMusic == 1)
				{
					GameManager.gameManager.SoundManager.PlayBGMusic(nSoundID, soundTab.FadeOutTime, soundTab.FadeInTime);
				}
				CEventManager.Instance.FireEvent(EEventType.Event_SceneSoundControl, true);
			}
		}
	}

	/// <summary>
	/// Stops background music only when EnableBGM is set, but fires Event_SceneSoundControl(false)
	/// whenever a SoundManager exists.
	/// </summary>
	public static void StopSceneMusic()
	{
		if (!(GameManager.gameManager.SoundManager == null))
		{
			if (GameManager.gameManager.SoundManager.EnableBGM)
			{
				GameManager.gameManager.SoundManager.StopBGM();
			}
			CEventManager.Instance.FireEvent(EEventType.Event_SceneSoundControl, false);
		}
	}

	/// <summary>
	/// Reads len decimal digits of src starting at digit position start, where 0 is the ones digit,
	/// and returns them as a number. Example: src 123456, start 2, len 3 reads the digits at 10²,
	/// 10³ and 10⁴ (4, 3, 2) and returns 4 + 30 + 200 = 234. A start outside 0–9 or a len below 1
	/// returns -1.
	/// </summary>
	public static int GetIntNumber(int src, int start, int len)
	{
		if (start < 0 || start > 9)
		{
			return -1;
		}
		if (len < 1)
		{
			return -1;
		}
		int digits = 0;
		for (int i = 0; i < len; i++)
		{
			digits += src / (int)Mathf.Pow(10f, start + i) % 10 * (int)Mathf.Pow(10f, i);
		}
		return digits;
	}

	/// <summary>
	/// Writes the low len digits of val into the same digit slot that GetIntNumber reads; val must
	/// be below 10^len. Example: src 123456, start 2, len 3, val 78 replaces the digits 4, 3, 2
	/// with 8, 7, 0, giving 107856, and GetIntNumber(107856, 2, 3) then returns 78. Each pass
	/// subtracts the old digit and adds the new one at the same power of ten.
	/// </summary>
	public static bool SetIntNumber(ref int src, int start, int len, int val)
	{
		if (start < 0 || start > 9)
		{
			return false;
		}
		if (len < 1)
		{
			return false;
		}
		if ((float)val >= Mathf.Pow(10f, len))
		{
			return false;
		}
		for (int i = 0; i < len; i++)
		{
			src = src - src / (int)Mathf.Pow(10f, start + i) % 10 * (int)Mathf.Pow(10f, start + i);
			src = src + val / (int)Mathf.Pow(10f, i) % 10 * (int)Mathf.Pow(10f, start + i);
		}
		return true;
	}

	/// <summary>
	/// Reads a whole file and parses it as an int. int.TryParse accepts leading and trailing
	/// whitespace, so the newline that WriteStringToFile appends still parses. A missing file, a
	/// failed parse or an exception returns false with retInt set to 0; only the last two are
	/// logged.
	/// </summary>
	public static bool GetFileInt(string path, out int retInt)
	{
		try
		{
			if (!File.Exists(path))
			{
				retInt = 0;
				return false;
			}
			FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
			StreamReader streamReader = new StreamReader(fileStream);
			string s = streamReader.ReadToEnd();
			streamReader.Close();
			fileStream.Close();
			if (!int.TryParse(s, out retInt))
			{
				LogModule.ErrorLog("parse int error path:" + path);
				return false;
			}
			return true;
		}
		catch (Exception ex)
		{
			LogModule.ErrorLog(ex.ToString());
			retInt = 0;
			return false;
		}
	}

	/// <summary>
	/// Returns the whole file text, or an empty string when the file is missing or reading throws;
	/// exceptions are not logged.
	/// </summary>
	public static string GetFileString(string path)
	{
		string result = "";
		try
		{
			if (File.Exists(path))
			{
				FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
				StreamReader streamReader = new StreamReader(fileStream);
				result = streamReader.ReadToEnd();
				streamReader.Close();
				fileStream.Close();
			}
		}
		catch (Exception)
		{
		}
		return result;
	}

	/// <summary>
	/// FileMode.Create replaces any existing file. WriteLine adds a newline after text, so
	/// GetFileString returns text followed by that newline. StreamWriter over a stream encodes as
	/// UTF-8 without a byte-order mark. Failures are logged and return false.
	/// </summary>
	public static bool WriteStringToFile(string path, string text)
	{
		try
		{
			FileStream fileStream = new FileStream(path, FileMode.Create);
			StreamWriter streamWriter = new StreamWriter(fileStream);
			streamWriter.WriteLine(text);
			streamWriter.Close();
			fileStream.Close();
			return true;
		}
		catch (Exception ex)
		{
			LogModule.ErrorLog(ex.ToString());
			return false;
		}
	}

	/// <summary>
	/// Treats seconds as a count since m_startTime (1970-01-01) and converts it to ticks at
	/// 10,000,000 per second. The Unspecified kind is taken as UTC by ToLocalTime, so 86400 gives
	/// midnight of 1970-01-02 UTC shown in local time.
	/// </summary>
	public static DateTime GetAnsiDateTime(int seconds)
	{
		DateTime dateTime = new DateTime((long)seconds * 10000000L + m_startTime.Ticks, DateTimeKind.Unspecified);
		return dateTime.ToLocalTime();
	}

	/// <summary>
	/// Maps the four MenPai values to head sprite names; any other value returns null.
	/// </summary>
	public static string GetHeadNameByMenPai(CharacterDefine.MenPai MenPai)
	{
		string result = null;
		switch (MenPai)
		{
		case CharacterDefine.MenPai.FEIYUN:
			result = "head-feiyun";
			break;
		case CharacterDefine.MenPai.SHENFENG:
			result = "head-shenfeng";
			break;
		case CharacterDefine.MenPai.DUANQING:
			result = "head-duanqing";
			break;
		case CharacterDefine.MenPai.MENGWU:
			result = "head-mengwu";
			break;
		}
		return result;
	}

	/// <summary>
	/// Passes zero seconds, so the result is m_startTime converted to local time.
	/// </summary>
	public static DateTime GetServerDateTime()
	{
		return GetAnsiDateTime(0);
	}

	/// <summary>
	/// Sprite name for each currency type; several types share a sprite, and unlisted types such as
	/// MONEYTYPE_Money return "". The set of handled types differs from GetMoneyName, so a type can
	/// have an icon here and an empty name there, for example MONEYTYPE_LingGongPoint.
	/// </summary>
	public static string GetMoneyIcon(MONEYTYPE type)
	{
		string result = "";
		switch (type)
		{
		case MONEYTYPE.MONEYTYPE_BindMoney:
			result = "gold_new_002";
			break;
		case MONEYTYPE.MONEYTYPE_YUANBAO:
			result = "gold_new_003";
			break;
		case MONEYTYPE.MONEYTYPE_SENSE:
			result = "gold_005";
			break;
		case MONEYTYPE.MONEYTYPE_PvpMoney:
			result = "gold_008";
			break;
		case MONEYTYPE.MONEYTYPE_VITALITY:
			result = "gold_010";
			break;
		case MONEYTYPE.MONEYTYPE_ARENA:
			result = "gold_008";
			break;
		case MONEYTYPE.MONEYTYPE_TeamMoney:
			result = "gold_009";
			break;
		case MONEYTYPE.MONEYTYPE_CardScore:
			result = "gold_012";
			break;
		case MONEYTYPE.MONEYTYPE_PetPoint:
			result = "gold_010";
			break;
		case MONEYTYPE.MONEYTYPE_CHIVALROUS:
			result = "gold_013";
			break;
		case MONEYTYPE.MONEYTYPE_GuildMoney:
			result = "gold_007";
			break;
		case MONEYTYPE.MONEYTYPE_BindYuanBao:
			result = "gold_new_001";
			break;
		case MONEYTYPE.MONEYTYPE_RuneSpar:
			result = "gold_017";
			break;
		case MONEYTYPE.MONEYTYPE_RuneExp:
			result = "gold_016";
			break;
		case MONEYTYPE.MONEYTYPE_JuHunExp:
			result = "gold_019";
			break;
		case MONEYTYPE.MONEYTYPE_JuHunStone:
			result = "gold_020";
			break;
		case MONEYTYPE.MONEYTYPE_JuHunSpar:
			result = "gold_021";
			break;
		case MONEYTYPE.MONEYTYPE_WorldCupPoint:
			result = "gold_023";
			break;
		case MONEYTYPE.MONEYTYPE_LingGongPoint:
			result = "gold_028";
			break;
		case MONEYTYPE.MONEYTYPE_LingYuPoint:
			result = "gold_029";
			break;
		case MONEYTYPE.MONEYTYPE_LingBaoPurple:
			result = "gold_030";
			break;
		case MONEYTYPE.MONEYTYPE_LingBaoOrange:
			result = "gold_031";
			break;
		case MONEYTYPE.MONEYTYPE_LingBaoRed:
			result = "gold_032";
			break;
		case MONEYTYPE.MONEYTYPE_LingBaoGold:
			result = "gold_033";
			break;
		case MONEYTYPE.MONEYTYPE_CangLingJingShi:
			result = "gold_034";
			break;
		case MONEYTYPE.MONEYTYPE_JieYuanPoint:
			result = "gold_044";
			break;
		case MONEYTYPE.MONEYTYPE_TeZhiPoint:
			result = "gold_035";
			break;
		case MONEYTYPE.MONEYTYPE_ZhuanJingPoint:
			result = "gold_036";
			break;
		case MONEYTYPE.MONEYTYPE_GongChengPoing:
			result = "gold_037";
			break;
		case MONEYTYPE.MONEYTYPE_ChiJiPoint:
			result = "gold_038";
			break;
		case MONEYTYPE.MONEYTYPE_CopySceneScore:
			result = "HunJing";
			break;
		case MONEYTYPE.MONEYTYPE_YiLuoZhanJingPoint:
			result = "gold_043";
			break;
		case MONEYTYPE.MONEYTYPE_ShiLiShop:
			result = "gold_041";
			break;
		case MONEYTYPE.MONEYTYPE_HomeShop:
			result = "gold_042";
			break;
		case MONEYTYPE.MONEYTYPE_ZhanJiaMoney:
			result = "gold_048";
			break;
		case MONEYTYPE.MONEYTYPE_ZhanJiaMakeIntegral:
			result = "gold_045";
			break;
		case MONEYTYPE.MONEYTYPE_ZhanJiaPracticeIntegral:
			result = "gold_046";
			break;
		case MONEYTYPE.MONEYTYPE_WarPetExp:
			result = "gold_047";
			break;
		case MONEYTYPE.MONEYTYPE_Battlefield:
			result = "gold_055";
			break;
		case MONEYTYPE.MONEYTYPE_SoulPowerGold:
			result = "gold_049";
			break;
		case MONEYTYPE.MONEYTYPE_SoulPowerWood:
			result = "gold_050";
			break;
		case MONEYTYPE.MONEYTYPE_SoulPowerWater:
			result = "gold_051";
			break;
		case MONEYTYPE.MONEYTYPE_SoulPowerFire:
			result = "gold_052";
			break;
		case MONEYTYPE.MONEYTYPE_SoulPowerSoil:
			result = "gold_053";
			break;
		case MONEYTYPE.MONEYTYPE_JiLingWuHunLevelUpPoint:
			result = "gold_056";
			break;
		case MONEYTYPE.MONEYTYPE_JiLingWuHunNingHunPoint:
			result = "gold_057";
			break;
		case MONEYTYPE.MONEYTYPE_XianYuZhiYi1:
			result = "gold_056";
			break;
		case MONEYTYPE.MONEYTYPE_XianYuZhiYi2:
			result = "gold_057";
			break;
		case MONEYTYPE.MONEYTYPE_XianYuZhiYi3:
			result = "gold_058";
			break;
		case MONEYTYPE.MONEYTYPE_XianYuZhiYi4:
			result = "gold_059";
			break;
		case MONEYTYPE.MONEYTYPE_JiLingQiLingWuQi:
			result = "gold_060";
			break;
		case MONEYTYPE.MONEYTYPE_JiLingQiLingFangJu:
			result = "gold_061";
			break;
		case MONEYTYPE.MONEYTYPE_JiLingQiLingShouShi:
			result = "gold_062";
			break;
		case MONEYTYPE.MONEYTYPE_JiLingDestiny:
			result = "gold_063";
			break;
		case MONEYTYPE.MONEYTYPE_ShenKu:
			result = "gold_064";
			break;
		case MONEYTYPE.MONEYTYPE_JiLingWuHunNewPoint:
			result = "gold_065";
			break;
		case MONEYTYPE.MONEYTYPE_ShenYuMoney:
			result = "gold_066";
			break;
		case MONEYTYPE.MONEYTYPE_OldGodItemPoint:
			result = "gold_069";
			break;
		case MONEYTYPE.MONEYTYPE_OldGodDiamondPoint:
			result = "gold_070";
			break;
		case MONEYTYPE.MONEYTYPE_ZaldaRaMoney:
			result = "gold_080";
			break;
		case MONEYTYPE.MONEYTYPE_PrayPoint:
			result = "gold_071";
			break;
		case MONEYTYPE.MONEYTYPE_VoucherLimit:
			result = "gold_083";
			break;
		case MONEYTYPE.MONEYTYPE_MoYuPoint:
			result = "gold_084";
			break;
		}
		return result;
	}

	/// <summary>
	/// Localised currency name from the client string dictionary; types without a case return an
	/// empty string.
	/// </summary>
	public static string GetMoneyName(MONEYTYPE type)
	{
		string result = "";
		switch (type)
		{
		case MONEYTYPE.MONEYTYPE_Money:
			result = StrDictionary.GetClientDictionaryString(11306);
			break;
		case MONEYTYPE.MONEYTYPE_BindMoney:
			result = StrDictionary.GetClientDictionaryString(11305);
			break;
		case MONEYTYPE.MONEYTYPE_YUANBAO:
			result = StrDictionary.GetClientDictionaryString(11307);
			break;
		case MONEYTYPE.MONEYTYPE_SENSE:
			result = StrDictionary.GetClientDictionaryString(11308);
			break;
		case MONEYTYPE.MONEYTYPE_VITALITY:
			result = StrDictionary.GetClientDictionaryString(11310);
			break;
		case MONEYTYPE.MONEYTYPE_ARENA:
			result = StrDictionary.GetClientDictionaryString(11318);
			break;
		case MONEYTYPE.MONEYTYPE_PvpMoney:
			result = StrDictionary.GetClientDictionaryString(11316);
			break;
		case MONEYTYPE.MONEYTYPE_TeamMoney:
			result = StrDictionary.GetClientDictionaryString(20037);
			break;
		case MONEYTYPE.MONEYTYPE_CardScore:
			result = StrDictionary.GetClientDictionaryString(11311);
			break;
		case MONEYTYPE.MONEYTYPE_PetPoint:
			result = StrDictionary.GetClientDictionaryString(11312);
			break;
		case MONEYTYPE.MONEYTYPE_GuildMoney:
			result = StrDictionary.GetClientDictionaryString(11317);
			break;
		case MONEYTYPE.MONEYTYPE_CHIVALROUS:
			result = StrDictionary.GetClientDictionaryString(50206);
			break;
		case MONEYTYPE.MONEYTYPE_BindYuanBao:
			result = StrDictionary.GetClientDictionaryString(11319);
			break;
		case MONEYTYPE.MONEYTYPE_RuneSpar:
			result = StrDictionary.GetClientDictionaryString(11320);
			break;
		case MONEYTYPE.MONEYTYPE_RuneExp:
			result = StrDictionary.GetClientDictionaryString(11321);
			break;
		case MONEYTYPE.MONEYTYPE_JuHunExp:
			result = StrDictionary.GetClientDictionaryString(11322);
			break;
		case MONEYTYPE.MONEYTYPE_JuHunStone:
			result = StrDictionary.GetClientDictionaryString(11323);
			break;
		case MONEYTYPE.MONEYTYPE_JuHunSpar:
			result = StrDictionary.GetClientDictionaryString(11324);
			break;
		case MONEYTYPE.MONEYTYPE_WorldCupPoint:
			result = StrDictionary.GetClientDictionaryString(13510);
			break;
		case MONEYTYPE.MONEYTYPE_LingBaoPurple:
			result = StrDictionary.GetClientDictionaryString(11326);
			break;
		case MONEYTYPE.MONEYTYPE_LingBaoOrange:
			result = StrDictionary.GetClientDictionaryString(11327);
			break;
		case MONEYTYPE.MONEYTYPE_LingBaoRed:
			result = StrDictionary.GetClientDictionaryString(11328);
			break;
		case MONEYTYPE.MONEYTYPE_LingBaoGold:
			result = StrDictionary.GetClientDictionaryString(11329);
			break;
		case MONEYTYPE.MONEYTYPE_CangLingJingShi:
			result = StrDictionary.GetClientDictionaryString(11371);
			break;
		case MONEYTYPE.MONEYTYPE_JieYuanPoint:
			result = StrDictionary.GetClientDictionaryString(11331);
			break;
		case MONEYTYPE.MONEYTYPE_TeZhiPoint:
			result = StrDictionary.GetClientDictionaryString(11332);
			break;
		case MONEYTYPE.MONEYTYPE_ZhuanJingPoint:
			result = StrDictionary.GetClientDictionaryString(11333);
			break;
		case MONEYTYPE.MONEYTYPE_GongChengPoing:
			result = StrDictionary.GetClientDictionaryString(11334);
			break;
		case MONEYTYPE.MONEYTYPE_ChiJiPoint:
			result = StrDictionary.GetClientDictionaryString(11335);
			break;
		case MONEYTYPE.MONEYTYPE_CopySceneScore:
			result = StrDictionary.GetClientDictionaryString(11347);
			break;
		case MONEYTYPE.MONEYTYPE_ShiLiShop:
			result = StrDictionary.GetClientDictionaryString(11348);
			break;
		case MONEYTYPE.MONEYTYPE_HomeShop:
			result = StrDictionary.GetClientDictionaryString(11350);
			break;
		case MONEYTYPE.MONEYTYPE_YiLuoZhanJingPoint:
			result = StrDictionary.GetClientDictionaryString(11337);
			break;
		case MONEYTYPE.MONEYTYPE_ZhanJiaMoney:
			result = StrDictionary.GetClientDictionaryString(1160012);
			break;
		case MONEYTYPE.MONEYTYPE_ZhanJiaMakeIntegral:
			result = StrDictionary.GetClientDictionaryString(1150067);
			break;
		case MONEYTYPE.MONEYTYPE_ZhanJiaPracticeIntegral:
			result = StrDictionary.GetClientDictionaryString(1150068);
			break;
		case MONEYTYPE.MONEYTYPE_WarPetExp:
			result = StrDictionary.GetClientDictionaryString(30008106);
			break;
		case MONEYTYPE.MONEYTYPE_Battlefield:
			result = StrDictionary.GetClientDictionaryString(1170070);
			break;
		case MONEYTYPE.MONEYTYPE_SoulPowerGold:
			result = StrDictionary.GetClientDictionaryString(30030023);
			break;
		case MONEYTYPE.MONEYTYPE_SoulPowerWood:
			result = StrDictionary.GetClientDictionaryString(30030024);
			break;
		case MONEYTYPE.MONEYTYPE_SoulPowerWater:
			result = StrDictionary.GetClientDictionaryString(30030025);
			break;
		case MONEYTYPE.MONEYTYPE_SoulPowerFire:
			result = StrDictionary.GetClientDictionaryString(30030026);
			break;
		case MONEYTYPE.MONEYTYPE_SoulPowerSoil:
			result = StrDictionary.GetClientDictionaryString(30030027);
			break;
		case MONEYTYPE.MONEYTYPE_JiLingQiLingWuQi:
			result = StrDictionary.GetClientDictionaryString(30050085);
			break;
		case MONEYTYPE.MONEYTYPE_JiLingQiLingFangJu:
			result = StrDictionary.GetClientDictionaryString(30050086);
			break;
		case MONEYTYPE.MONEYTYPE_JiLingQiLingShouShi:
			result = StrDictionary.GetClientDictionaryString(30050087);
			break;
		case MONEYTYPE.MONEYTYPE_JiLingDestiny:
			result = StrDictionary.GetClientDictionaryString(30050084);
			break;
		case MONEYTYPE.MONEYTYPE_ShenKu:
			result = StrDictionary.GetClientDictionaryString(650103);
			break;
		case MONEYTYPE.MONEYTYPE_JiLingWuHunNewPoint:
			result = StrDictionary.GetClientDictionaryString(11370);
			break;
		case MONEYTYPE.MONEYTYPE_ShenYuMoney:
			result = StrDictionary.GetClientDictionaryString(11346);
			break;
		case MONEYTYPE.MONEYTYPE_OldGodItemPoint:
			result = StrDictionary.GetClientDictionaryString(26616);
			break;
		case MONEYTYPE.MONEYTYPE_OldGodDiamondPoint:
			result = StrDictionary.GetClientDictionaryString(26617);
			break;
		case MONEYTYPE.MONEYTYPE_PrayPoint:
			result = StrDictionary.GetClientDictionaryString(30211004);
			break;
		case MONEYTYPE.MONEYTYPE_VoucherLimit:
			result = StrDictionary.GetClientDictionaryString(60007012);
			break;
		case MONEYTYPE.MONEYTYPE_MoYuPoint:
			result = StrDictionary.GetClientDictionaryString(11354);
			break;
		}
		return result;
	}

	/// <summary>
	/// Item id shown in place of a currency; -1 for types without a mapping.
	/// </summary>
	public static int GetMoneyShowItemId(MONEYTYPE type)
	{
		int result = -1;
		switch (type)
		{
		case MONEYTYPE.MONEYTYPE_BindMoney:
			result = 150000010;
			break;
		case MONEYTYPE.MONEYTYPE_YUANBAO:
			result = 150000009;
			break;
		case MONEYTYPE.MONEYTYPE_SENSE:
			result = 150000011;
			break;
		case MONEYTYPE.MONEYTYPE_PvpMoney:
			result = 150000013;
			break;
		case MONEYTYPE.MONEYTYPE_VITALITY:
			result = 150000012;
			break;
		case MONEYTYPE.MONEYTYPE_TeamMoney:
			result = 150000014;
			break;
		case MONEYTYPE.MONEYTYPE_CardScore:
			result = 150000015;
			break;
		case MONEYTYPE.MONEYTYPE_CHIVALROUS:
			result = 150000018;
			break;
		case MONEYTYPE.MONEYTYPE_GuildMoney:
			result = 160000009;
			break;
		case MONEYTYPE.MONEYTYPE_BindYuanBao:
			result = 160000030;
			break;
		case MONEYTYPE.MONEYTYPE_RuneSpar:
			result = 160000023;
			break;
		case MONEYTYPE.MONEYTYPE_RuneExp:
			result = 160000029;
			break;
		case MONEYTYPE.MONEYTYPE_StarCraftMenPiao:
			result = 160400001;
			break;
		}
		return result;
	}

	/// <summary>
	/// True only when GfxLogicBrige reports IsTiShenFu and the build is iOS or iPhone.
	/// </summary>
	public static bool IsIosPingShen()
	{
		if (GfxLogicBrige.Instance.IsTiShenFu() && (EnvUtils.IsUNITY_IOS() || EnvUtils.IsUNITY_IPHONE()))
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Qualities 0–6 have their own dictionary entry; any other value falls back to quality 0's
	/// entry.
	/// </summary>
	public static string GetQualityName(int nQuality)
	{
		return nQuality switch
		{
			0 => StrDictionary.GetClientDictionaryString(1672006), 
			1 => StrDictionary.GetClientDictionaryString(1672100), 
			2 => StrDictionary.GetClientDictionaryString(1672007), 
			3 => StrDictionary.GetClientDictionaryString(1672008), 
			4 => StrDictionary.GetClientDictionaryString(1672009), 
			5 => StrDictionary.GetClientDictionaryString(1672010), 
			6 => StrDictionary.GetClientDictionaryString(1672011), 
			_ => StrDictionary.GetClientDictionaryString(1672006), 
		};
	}

	/// <summary>
	/// Sprite per MenPai code 10, 20, 30 or 40, the same multiples of ten that other methods turn
	/// into indexes with menPai / 10 − 1; other codes return null.
	/// </summary>
	public static string GetTeamMemPaiSprite(int nMenPai)
	{
		return nMenPai switch
		{
			10 => "New_team_profession_01", 
			20 => "New_team_profession_02", 
			30 => "New_team_profession_03", 
			40 => "New_team_profession_04", 
			_ => null, 
		};
	}

	/// <summary>
	/// Appends to list, without clearing it, every T on the descendants of transform in depth-first
	/// pre-order; transform's own component is not included. GetChild also visits inactive
	/// children. The bool cast uses Unity's null check, so destroyed components are skipped.
	/// </summary>
	public static void GetComponentInChilds<T>(Transform transform, List<T> list) where T : UnityEngine.Component
	{
		T val = null;
		for (int i = 0; i < transform.childCount; i++)
		{
			Transform child = transform.GetChild(i);
			val = child.GetComponent<T>();
			if ((bool)val)
			{
				list.Add(val);
			}
			GetComponentInChilds(child, list);
		}
	}

	/// <summary>
	/// Returns a bind-point path suffix with a leading slash, the same names ResetMaterial uses
	/// under "Model"; codes other than 10/20/30/40 return "".
	/// </summary>
	public static string GetBindPointByZhiYe(int nId)
	{
		string result = "";
		switch (nId)
		{
		case 10:
			result = "/zuoqi_guadian_KZ";
			break;
		case 20:
			result = "/zuoqi_guadian_HL";
			break;
		case 30:
			result = "/zuoqi_guadian_CK";
			break;
		case 40:
			result = "/zuoqi_guadian_JK";
			break;
		}
		return result;
	}

	/// <summary>
	/// Builds hours, minutes and seconds parts, leaving out those that are zero. Example: 3725
	/// gives "1"+Hour2+"2"+Minute+"5"+Second, and 3600 gives only the hour part. An input of 0
	/// would otherwise be empty, so it prints "0"+Minute. The pooled builder goes back through
	/// MyStrBuilder.Recycle only after ToString.
	/// </summary>
	public static string GetTimeStrBySec(int nSecs)
	{
		StringBuilder stringBuilder = MyStrBuilder.Get();
		int hours = 0;
		int minutes = 0;
		int seconds = 0;
		seconds = nSecs % 60;
		minutes = nSecs / 60 % 60;
		hours = nSecs / 60 / 60;
		if (hours != 0)
		{
			stringBuilder.Append(hours).Append(Hour2);
		}
		if (minutes != 0 || nSecs == 0)
		{
			stringBuilder.Append(minutes).Append(Minute);
		}
		if (seconds != 0)
		{
			stringBuilder.Append(seconds).Append(Second);
		}
		string result = stringBuilder.ToString();
		MyStrBuilder.Recycle(stringBuilder);
		return result;
	}

	/// <summary>
	/// Milliseconds are truncated to whole seconds and negatives become 0. Hour and minute parts
	/// appear only when non-zero, the seconds part always appears, and each printed field is padded
	/// to two digits. Example: 65000 gives "01"+Minute+"05"+Second, and 0 gives "00"+Second.
	/// </summary>
	public static string GetTimeStrByMilSec(long nMil)
	{
		long totalSecs = nMil / 1000;
		if (totalSecs < 0)
		{
			totalSecs = 0L;
		}
		long hours = 0L;
		long minutes = 0L;
		long seconds = 0L;
		seconds = totalSecs % 60;
		minutes = totalSecs / 60 % 60;
		hours = totalSecs / 60 / 60;
		StringBuilder stringBuilder = MyStrBuilder.Get();
		if (hours != 0)
		{
			string hourText = hours.ToString();
			if (hours < 10)
			{
				stringBuilder.Append("0");
			}
			stringBuilder.Append(hourText).Append(Hour2);
		}
		if (minutes != 0)
		{
			string minuteText = minutes.ToString();
			if (minutes < 10)
			{
				stringBuilder.Append("0");
			}
			stringBuilder.Append(minuteText).Append(Minute);
		}
		string secondText = seconds.ToString();
		if (seconds < 10)
		{
			stringBuilder.Append("0");
		}
		stringBuilder.Append(secondText).Append(Second);
		string result = stringBuilder.ToString();
		MyStrBuilder.Recycle(stringBuilder);
		return result;
	}

	/// <summary>
	/// Picks the largest tier the value reaches (10^16 with YiYi, 10^12 with WanYi, 10^8 with Yi,
	/// 10^4 with Wan), divides as float and formats with two rounded decimals. Example: 123456789
	/// becomes "1.23" in Yi and 15000 becomes "1.50" in Wan. Smaller or negative values print as
	/// plain integers.
	/// </summary>
	public static string GetExpString(long nExp)
	{
		string result = null;
		if (nExp >= 10000000000000000L)
		{
			result = string.Format(YiYi, ((float)nExp / 1.0E+16f).ToString("f2"));
		}
		else if (nExp >= 1000000000000L)
		{
			result = string.Format(WanYi, ((float)nExp / 1.0E+12f).ToString("f2"));
		}
		else if (nExp >= 100000000)
		{
			result = string.Format(Yi, ((float)nExp / 1.0E+08f).ToString("f2"));
		}
		else if (nExp >= 10000)
		{
			result = string.Format(Wan, ((float)nExp / 10000f).ToString("f2"));
		}
		else
		{
			result = $"{nExp}";
		}
		return result;
	}

	/// <summary>
	/// Like GetExpString but with no 10^16 tier, so larger values print in WanYi with large
	/// numbers. The Wan tier uses integer division with no decimals, so 15999 shows 1.
	/// </summary>
	public static string GetDamageString(long nDamage)
	{
		string result = null;
		if (nDamage >= 1000000000000L)
		{
			result = string.Format(WanYi, ((float)nDamage / 1.0E+12f).ToString("f2"));
		}
		else if (nDamage >= 100000000)
		{
			result = string.Format(Yi, ((float)nDamage / 1.0E+08f).ToString("f2"));
		}
		else if (nDamage >= 10000)
		{
			result = string.Format(Wan, nDamage / 10000);
		}
		else
		{
			result = $"{nDamage}";
		}
		return result;
	}

	/// <summary>
	/// The Yi tier divides as long before "f2", so decimals are always ".00": 250000000 gives
	/// "2.00". The Wan tier truncates and drops trailing zero decimals: 12345 gives "1.23", 12000
	/// gives "1.2", 12050 also gives "1.2" because only the hundreds and thousands digits are
	/// checked, and 10000 gives "1".
	/// </summary>
	public static string GetShenQiRenZhuTagString(long nDamage)
	{
		string result = null;
		if (nDamage >= 1000000000000L)
		{
			result = string.Format(WanYi, ((float)nDamage / 1.0E+12f).ToString("f2"));
		}
		else if (nDamage >= 100000000)
		{
			result = string.Format(Yi, (nDamage / 100000000).ToString("f2"));
		}
		else if (nDamage >= 10000)
		{
			if (nDamage / 100 % 10 > 0)
			{
				result = string.Format(Wan, ((float)(int)(nDamage / 100) / 100f).ToString("f2"));
			}
			else if (nDamage / 1000 % 10 > 0)
			{
				result = string.Format(Wan, ((float)(int)(nDamage / 1000) / 10f).ToString("f1"));
			}
			else
			{
				result = string.Format(Wan, nDamage / 10000);
			}
		}
		else
		{
			result = $"{nDamage}";
		}
		return result;
	}

	/// <summary>
	/// Combat value of one attribute: attrValue times the table Ratio. An unknown attribute id
	/// contributes 0.
	/// </summary>
	public static float GetAttrCombat(int attrId, long attrValue)
	{
		float result = 0f;
		Tab_AttrPowerBase dataById = DataInstance<Tab_AttrPowerBase>.Instance.GetDataById(attrId);
		if (dataById == null)
		{
			return result;
		}
		result = (float)attrValue * dataById.Ratio;
		return result;
	}

	/// <summary>
	/// Values of 10^8 and up are truncated to 10^5 units and shown with three decimals: 123456789
	/// becomes 1234, then "1.234". From 10^5 (not 10^4) the value is truncated to hundreds and
	/// shown with two decimals: 123456 becomes "12.34". Anything below 100000 prints in full.
	/// </summary>
	public static string GetCombatString(long combatNum)
	{
		string result = null;
		if (combatNum >= 100000000)
		{
			result = string.Format(Yi, (combatNum / 100000 / 1000f).ToString("f3"));
		}
		else if (combatNum >= 100000)
		{
			result = string.Format(Wan, ((float)(int)(combatNum / 100) / 100f).ToString("f2"));
		}
		else
		{
			result = $"{combatNum}";
		}
		return result;
	}

	/// <summary>
	/// Removes everything from the first '.' through the last digit of the whole formatted string.
	/// Example: 19999 formats as "2.00" plus the unit text, and the result keeps only "2" plus that
	/// text. Any digit in the unit text after the number would be removed as well.
	/// </summary>
	public static string GetExpStringNoDot(long nExp)
	{
		string expString = GetExpString(nExp);
		if (expString != null && expString.Contains("."))
		{
			char[] anyOf = new char[10] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9' };
			int dotPos = expString.IndexOf(".");
			int lastDigitPos = expString.LastIndexOfAny(anyOf);
			return expString.Remove(dotPos, lastDigitPos - dotPos + 1);
		}
		return expString;
	}

	/// <summary>
	/// With bIsNeedFloatPoint the top two tiers divide as long first and then by 100f, so decimals
	/// are truncated: 1.234567·10^16 becomes 123 and then "1.23". Without it, the Yi and Wan tiers
	/// still show two decimals below 10^10 and 10^6 respectively, and whole units above. Example:
	/// 5,000,000 gives 500 in Wan, while 123456 gives "12.35".
	/// </summary>
	public static string GetHpString(long lHp, bool bIsNeedFloatPoint = true)
	{
		string result = null;
		if (lHp >= 10000000000000000L)
		{
			if (bIsNeedFloatPoint)
			{
				result = string.Format(YiYi, ((float)(lHp / 10000 / 10000 / 1000000) / 100f).ToString("f2"));
			}
			else
			{
				result = string.Format(YiYi, lHp / 10000 / 10000 / 1000000 / 100);
			}
		}
		else if (lHp >= 1000000000000L)
		{
			if (bIsNeedFloatPoint)
			{
				result = string.Format(WanYi, ((float)(lHp / 10000 / 1000000) / 100f).ToString("f2"));
			}
			else
			{
				result = string.Format(WanYi, lHp / 10000 / 1000000 / 100);
			}
		}
		else if (lHp >= 100000000)
		{
			if (bIsNeedFloatPoint)
			{
				result = string.Format(Yi, ((float)lHp / 1.0E+08f).ToString("f2"));
			}
			else if (lHp < 10000000000L)
			{
				result = string.Format(Yi, ((float)lHp / 1.0E+08f).ToString("f2"));
			}
			else
			{
				result = string.Format(Yi, lHp / 1000000 / 100);
			}
		}
		else if (lHp >= 10000)
		{
			if (bIsNeedFloatPoint)
			{
				result = string.Format(Wan, ((float)lHp / 10000f).ToString("f2"));
			}
			else if (lHp < 1000000)
			{
				result = string.Format(Wan, ((float)lHp / 10000f).ToString("f2"));
			}
			else
			{
				result = string.Format(Wan, lHp / 100 / 100);
			}
		}
		else
		{
			result = lHp.ToString();
		}
		return result;
	}

	/// <summary>
	/// Has no WanYi tier: values from 10^12 up to 10^16 stay in Yi, so 5·10^12 shows as 50000.00.
	/// </summary>
	public static string GetBigValueStringByRank(long lValue)
	{
		string result = null;
		if (lValue >= 10000000000000000L)
		{
			result = string.Format(YiYi, ((float)lValue / 1.0E+16f).ToString("f2"));
		}
		else if (lValue >= 100000000)
		{
			result = string.Format(Yi, ((float)lValue / 1.0E+08f).ToString("f2"));
		}
		else if (lValue >= 10000)
		{
			result = string.Format(Wan, ((float)lValue / 10000f).ToString("f2"));
		}
		else
		{
			result = $"{lValue}";
		}
		return result;
	}

	/// <summary>
	/// Every tier uses integer division, so values are truncated: 19999 shows 1 in Wan.
	/// </summary>
	public static string GetBigValueString(long lValue)
	{
		string result = null;
		if (lValue >= 10000000000000000L)
		{
			result = string.Format(YiYi, lValue / 10000000000000000L);
		}
		else if (lValue >= 100000000)
		{
			result = string.Format(Yi, lValue / 100000000);
		}
		else if (lValue >= 10000)
		{
			result = string.Format(Wan, lValue / 10000);
		}
		else
		{
			result = $"{lValue}";
		}
		return result;
	}

	/// <summary>
	/// Only the Yi tier shows two decimals; the YiYi and Wan tiers truncate to whole units.
	/// </summary>
	public static string GetBigValueStringWithF2(long lValue)
	{
		string result = null;
		if (lValue >= 10000000000000000L)
		{
			result = string.Format(YiYi, lValue / 10000000000000000L);
		}
		else if (lValue >= 100000000)
		{
			result = string.Format(Yi, ((float)lValue / 1.0E+08f).ToString("F2"));
		}
		else if (lValue >= 10000)
		{
			result = string.Format(Wan, lValue / 10000);
		}
		else
		{
			result = $"{lValue}";
		}
		return result;
	}

	/// <summary>
	/// Formats the player's balance of one currency with unit text from dictionary entries rather
	/// than the static unit fields. The lowest scaled tier starts at 10^6 but divides by 10^4:
	/// 2,500,000 gives 250 plus that unit, while 10^4 up to 999,999 print in full. The pooled
	/// builder is recycled on every path.
	/// </summary>
	public static string GetMoneyBigCount(MONEYTYPE eMoney)
	{
		StringBuilder stringBuilder = MyStrBuilder.Get();
		string result = string.Empty;
		long num = GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType((int)eMoney);
		if (num / 10000000000000000L > 0)
		{
			num /= 10000000000000000L;
			stringBuilder.Append(num);
			stringBuilder.Append(StrDictionary.GetClientDictionaryString(1663030));
			result = stringBuilder.ToString();
		}
		else if (num / 1000000000000L > 0)
		{
			num /= 1000000000000L;
			stringBuilder.Append(num);
			stringBuilder.Append(StrDictionary.GetClientDictionaryString(1663031));
			result = stringBuilder.ToString();
		}
		else if (num / 100000000 > 0)
		{
			num /= 100000000;
			stringBuilder.Append(num);
			stringBuilder.Append(StrDictionary.GetClientDictionaryString(1663032));
			result = stringBuilder.ToString();
		}
		else if (num / 1000000 > 0)
		{
			num /= 10000;
			stringBuilder.Append(num);
			stringBuilder.Append(StrDictionary.GetClientDictionaryString(1663033));
			result = stringBuilder.ToString();
		}
		else
		{
			result = num.ToString();
		}
		MyStrBuilder.Recycle(stringBuilder);
		return result;
	}

	/// <summary>
	/// Levels above 350 are shown as level − 350, optionally after dictionary entry 11450: 360
	/// gives that prefix plus "10". A level of 350 or less prints as is.
	/// </summary>
	public static string GetLvlString(int nLvl, bool bIsNeedPrefix = true)
	{
		string result = null;
		if (nLvl > 350)
		{
			if (bIsNeedPrefix)
			{
				StringBuilder stringBuilder = MyStrBuilder.Get();
				stringBuilder.Append(StrDictionary.GetClientDictionaryString(11450));
				stringBuilder.Append(nLvl - 350);
				result = stringBuilder.ToString();
				MyStrBuilder.Recycle(stringBuilder);
			}
			else
			{
				result = $"{nLvl - 350}";
			}
		}
		else
		{
			result = $"{nLvl}";
		}
		return result;
	}

	/// <summary>
	/// Passes nLvl as the argument of dictionary entry 7222; bIsNeedPrefix does not change the
	/// result.
	/// </summary>
	public static string GetShenZhuangLvlString(int nLvl, bool bIsNeedPrefix = true)
	{
		return StrDictionary.GetClientDictionaryString(7222, nLvl);
	}

	/// <summary>
	/// Collects star-effect rows that apply at nStarCount: rows whose StarCount is nStarCount or
	/// nStarCount − 1, plus every row from 28 up to nStarCount once nStarCount is at least 28. Only
	/// the first matching row per ExclusionId is kept, in table order. Example: 10 stars matches
	/// rows with 9 or 10; 30 stars matches 28, 29 and 30. A new dictionary is built on every call.
	/// </summary>
	public static Dictionary<int, Tab_EquipStarEffect> AnalyzeEquipStarEffect(int nStarCount)
	{
		Dictionary<int, Tab_EquipStarEffect> dictionary = new Dictionary<int, Tab_EquipStarEffect>();
		List<Tab_EquipStarEffect> listData = DataInstance<Tab_EquipStarEffect>.Instance.ListData;
		for (int i = 0; i < listData.Count; i++)
		{
			if (nStarCount >= listData[i].StarCount && (nStarCount - listData[i].StarCount <= 1 || (listData[i].StarCount >= 28 && nStarCount >= 28)) && listData[i].StarCount <= nStarCount && !dictionary.ContainsKey(listData[i].ExclusionId))
			{
				dictionary.Add(listData[i].ExclusionId, listData[i]);
			}
		}
		return dictionary;
	}

	/// <summary>
	/// Applies the change to the mount's object when the player is mounted, as chosen by
	/// GetPlayerGo.
	/// </summary>
	public static void OnEquipStarCountChange(Obj_OtherPlayer vObj, int nOld, int nNew, int nMenpai)
	{
		GameObject playerGo = GetPlayerGo(vObj);
		if (playerGo != null)
		{
			OnEquipStarCountChange(playerGo, nOld, nNew, nMenpai);
		}
	}

	/// <summary>
	/// Order matters: it first destroys the old set's effect objects, then clears the tint on four
	/// bind points, then queues the new set. nIdx = nMenPai / 10 − 1 picks the per-MenPai column,
	/// so 10 gives 0 and 40 gives 3. Object.Destroy is deferred to the end of the frame, so the old
	/// objects still exist while the new loads are queued.
	/// </summary>
	public static void OnEquipStarCountChange(GameObject objGo, int nOld, int nNew, int nMenPai)
	{
		if (null == objGo)
		{
			return;
		}
		Dictionary<int, Tab_EquipStarEffect> oldEffects = AnalyzeEquipStarEffect(nOld);
		Dictionary<int, Tab_EquipStarEffect> newEffects = AnalyzeEquipStarEffect(nNew);
		int nIdx = nMenPai / 10 - 1;
		Transform transform = objGo.transform;
		StringBuilder stringBuilder = MyStrBuilder.Get();
		foreach (int key in oldEffects.Keys)
		{
			stringBuilder.Clear();
			Tab_EquipStarEffect tab_EquipStarEffect = oldEffects[key];
			// The lookup path joins "Model" and MountPoint with no separator, then "/" and the
			// effect name. It finds only effects whose object name equals the EffectPathList
			// entry, the same name OnLoadEquipStarEffect compares against.
			stringBuilder.Append("Model");
			stringBuilder.Append(tab_EquipStarEffect.MountPoint);
			stringBuilder.Append("/");
			stringBuilder.Append(tab_EquipStarEffect.EffectPathList[nIdx]);
			Transform effectTrans = transform.Find(stringBuilder.ToString());
			if (null != effectTrans)
			{
				UnityEngine.Object.Destroy(effectTrans.gameObject);
			}
		}
		MyStrBuilder.Recycle(stringBuilder);
		if (null != objGo.transform.Find("Model"))
		{
			ResetMaterial(objGo, "Model/zuoqi_guadian_KZ");
			ResetMaterial(objGo, "Model/zuoqi_guadian_CK");
			ResetMaterial(objGo, "Model/zuoqi_guadian_JK");
			ResetMaterial(objGo, "Model/zuoqi_guadian_HL");
		}
		foreach (int newKey in newEffects.Keys)
		{
			AddEquipStarEffect(objGo, newEffects[newKey], nIdx);
		}
	}

	/// <summary>
	/// For every renderer under modelPoint, inactive ones included, whose name does not contain
	/// "chibang", sets LightPower to 0 and FresnelColor to a fixed colour. GetPropertyBlock first
	/// loads the renderer's current block into m_prop, so its other per-renderer values are kept.
	/// </summary>
	private static void ResetMaterial(GameObject objGo, string modelPoint)
	{
		Transform transform = objGo.transform.Find(modelPoint);
		if (!(null == transform))
		{
			Renderer[] componentsInChildren = transform.GetComponentsInChildren<Renderer>(includeInactive: true);
			for (int i = 0; i < componentsInChildren.Length; i++)
			{
				if (componentsInChildren[i].name.IndexOf("chibang") == -1)
				{
					componentsInChildren[i].GetPropertyBlock(m_prop);
					m_prop.SetFloat(ShaderProp.LightPower, 0f);
					m_prop.SetColor(ShaderProp.FresnelColor, UIManager.Instance().getColorByString("000000FF"));
					componentsInChildren[i].SetPropertyBlock(m_prop);
				}
			}
		}
	}

	/// <summary>
	/// Returns the mount's GameObject when MountID is positive and an Obj_Mount is found in the
	/// children, otherwise the player's own GameObject.
	/// </summary>
	public static GameObject GetPlayerGo(Obj_OtherPlayer vObj)
	{
		GameObject result = vObj.gameObject;
		if (vObj.MountID > 0)
		{
			Obj_Mount componentInChildren = ComponentFactory.Inst.GetComponentInChildren<Obj_Mount>(result);
			if (null != componentInChildren)
			{
				result = componentInChildren.gameObject;
			}
		}
		return result;
	}

	public static void ProcessEquipStarEffect(Obj_OtherPlayer vObj, int nStarCount)
	{
		int menPai = vObj.MenPai;
		GameObject playerGo = GetPlayerGo(vObj);
		if (playerGo != null)
		{
			ProcessEquipStarEffect(playerGo, nStarCount, menPai);
		}
	}

	/// <summary>
	/// Adds the effects for nStarCount without removing old ones or resetting materials, unlike
	/// OnEquipStarCountChange. The loop condition repeats AnalyzeEquipStarEffect's filter, so every
	/// returned entry is queued.
	/// </summary>
	public static void ProcessEquipStarEffect(GameObject objGo, int nStarCount, int nMenPai)
	{
		Dictionary<int, Tab_EquipStarEffect> dictionary = AnalyzeEquipStarEffect(nStarCount);
		Tab_EquipStarEffect tab_EquipStarEffect = null;
		int nIdx = nMenPai / 10 - 1;
		foreach (int key in dictionary.Keys)
		{
			Tab_EquipStarEffect tab_EquipStarEffect2 = dictionary[key];
			if ((nStarCount - tab_EquipStarEffect2.StarCount <= 1 || (tab_EquipStarEffect2.StarCount >= 28 && nStarCount >= 28)) && tab_EquipStarEffect2.StarCount <= nStarCount)
			{
				tab_EquipStarEffect = tab_EquipStarEffect2;
				AddEquipStarEffect(objGo, tab_EquipStarEffect, nIdx);
			}
		}
	}

	/// <summary>
	/// True for the listed scene ids, for the scene groups the helper predicates below recognise,
	/// and for any scene whose Tab_SceneClass Type is 6. The table is read only when none of the id
	/// checks match.
	/// </summary>
	public static bool IsInWorldBossScene(int sceneId)
	{
		if (sceneId == 120 || sceneId == 121 || sceneId == 122 || sceneId == 123 || sceneId == 124)
		{
			return true;
		}
		if (sceneId == 999)
		{
			return true;
		}
		if (IsInYiLuoZhanJing(sceneId))
		{
			return true;
		}
		if (IsInTaiChuGuKuang(sceneId))
		{
			return true;
		}
		if (IsInShenYu(sceneId))
		{
			return true;
		}
		if (IsInZhanJiaCS(sceneId))
		{
			return true;
		}
		if (sceneId == 601)
		{
			return true;
		}
		if (IsInMoXiangYa(sceneId))
		{
			return true;
		}
		if (IsShenMoPanel(sceneId))
		{
			return true;
		}
		Tab_SceneClass sceneTab = DataInstance<Tab_SceneClass>.Instance.GetDataById(sceneId);
		if (sceneTab != null && sceneTab.Type == 6)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Inclusive range 2000–2004.
	/// </summary>
	public static bool IsShenMoPanel(int sceneId)
	{
		if (sceneId >= 2000 && sceneId <= 2004)
		{
			return true;
		}
		return false;
	}

	public static bool IsInMoXiangYa(int sceneId)
	{
		if (sceneId == 102 || sceneId == 103 || sceneId == 105 || sceneId == 106)
		{
			return true;
		}
		return false;
	}

	public static bool IsInPiaoMiao(int sceneId)
	{
		if (sceneId == 118 || sceneId == 119)
		{
			return true;
		}
		return false;
	}

	public static bool IsInYiLuoZhanJing(int sceneId)
	{
		if (sceneId == 500 || sceneId == 501 || sceneId == 502)
		{
			return true;
		}
		return false;
	}

	public static bool IsInTaiChuGuKuang(int sceneId)
	{
		if (sceneId == 610)
		{
			return true;
		}
		return false;
	}

	public static bool IsInShenYu(int sceneId)
	{
		if (sceneId == 981 || sceneId == 985 || sceneId == 982)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// The ids of IsInShenYu except 982.
	/// </summary>
	public static bool IsInShenYuNoBattle(int sceneId)
	{
		if (sceneId == 981 || sceneId == 985)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Inclusive range 1600–1610; IsInCombatPetCS below uses 1501–1599.
	/// </summary>
	public static bool IsInZhanJiaCS(int sceneId)
	{
		if (sceneId >= 1600 && sceneId <= 1610)
		{
			return true;
		}
		return false;
	}

	public static bool IsInCombatPetCS(int sceneId)
	{
		if (sceneId >= 1501 && sceneId <= 1599)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Queues an asynchronous load of the per-MenPai prefab. objGo, nIdx and vInfo ride along on
	/// the task, where OnLoadEquipStarEffect reads them back as m_ParentObj, m_Data_param and
	/// m_Param.
	/// </summary>
	public static void AddEquipStarEffect(GameObject objGo, Tab_EquipStarEffect vInfo, int nIdx)
	{
		GameManager.gameManager.ABManager.AddLoadTask(new EffectLoadTask("Prefab/Effect/WSzhuangbei/" + vInfo.EffectPathList[nIdx], objGo, -1, null, nIdx, 0, 0, OnLoadEquipStarEffect, objGo, vInfo));
	}

	/// <summary>
	/// Load callback. It parents the new instance under the row's mount point unless a child with
	/// the same name is already there, in which case the duplicate is destroyed. Then it tints the
	/// renderers with that row's colours. It stops early when m_Param is not a Tab_EquipStarEffect
	/// or no instance was created. When the mount point is missing, the instance is not parented.
	/// </summary>
	public static void OnLoadEquipStarEffect(EffectLoadTask vTask)
	{
		Tab_EquipStarEffect vInfo = vTask.m_Param as Tab_EquipStarEffect;
		if (vInfo == null)
		{
			return;
		}
		GameObject instGO = vTask.InstGO;
		GameObject parentObj = vTask.m_ParentObj;
		if (null == instGO)
		{
			return;
		}
		int nIdx = (int)vTask.m_Data_param;
		Transform mountPointTrans = parentObj.transform.Find("Model" + vInfo.MountPoint);
		if (null != mountPointTrans)
		{
			Transform effectTrans = instGO.transform;
			bool bExists = false;
			for (int i = 0; i < mountPointTrans.childCount; i++)
			{
				if (mountPointTrans.GetChild(i).name.Equals(vInfo.EffectPathList[nIdx]))
				{
					bExists = true;
					break;
				}
			}
			// Parents the instance with an identity local transform, so it sits exactly on the
			// mount point.
			if (!bExists)
			{
				effectTrans.parent = mountPointTrans;
				effectTrans.localScale = Vector3.one;
				effectTrans.localPosition = Vector3.zero;
				effectTrans.localRotation = Quaternion.identity;
			}
			else
			{
				UnityEngine.Object.Destroy(instGO);
			}
		}
		// Without a "Model" child the method returns here, so no tint is applied, even for a
		// mounted player.
		Transform modelTrans = parentObj.transform.Find("Model");
		if (null == modelTrans)
		{
			return;
		}
		Obj_OtherPlayer otherPlayer = ObjFactory.Inst.GetComponent<Obj_OtherPlayer>(parentObj);
		Obj_MainPlayer mainPlayer = ObjFactory.Inst.GetComponent<Obj_MainPlayer>(parentObj);
		// For a mounted player, the mount's Model is tinted instead of the rider's. When objGo was
		// already the mount (see GetPlayerGo), neither player component is found and the mount's
		// own Model is kept.
		if (otherPlayer != null && otherPlayer.IsOnMount())
		{
			Transform otherMountModel = otherPlayer.MountObj.transform.Find("Model");
			if (null != otherMountModel)
			{
				modelTrans = otherMountModel;
			}
		}
		if (mainPlayer != null && mainPlayer.IsOnMount())
		{
			Transform mainMountModel = mainPlayer.MountObj.transform.Find("Model");
			if (null != mainMountModel)
			{
				modelTrans = mainMountModel;
			}
		}
		if (null != modelTrans)
		{
			Renderer[] componentsInChildren = modelTrans.GetComponentsInChildren<Renderer>(includeInactive: true);
			for (int j = 0; j < componentsInChildren.Length; j++)
			{
				// Renderers whose name contains "chibang" are skipped, as in ResetMaterial. All
				// five values come from the nIdx column of the row's lists.
				if (componentsInChildren[j].name.IndexOf("chibang") == -1)
				{
					componentsInChildren[j].GetPropertyBlock(m_prop);
					m_prop.SetColor(ShaderProp.LightColor, UIManager.Instance().getColorByString(vInfo.LightColorList[nIdx]));
					m_prop.SetFloat(ShaderProp.LightPower, vInfo.LightPowerList[nIdx]);
					m_prop.SetColor(ShaderProp.FresnelColor, UIManager.Instance().getColorByString(vInfo.RimbColorList[nIdx]));
					m_prop.SetFloat(ShaderProp.FresnelPower, vInfo.RimbPowerList[nIdx]);
					m_prop.SetFloat(ShaderProp.FresnelSize, vInfo.RimbWidthList[nIdx]);
					componentsInChildren[j].SetPropertyBlock(m_prop);
				}
			}
		}
	}

	/// <summary>
	/// Plays the effect through the object's ObjAnimModel; objects without one are left untouched.
	/// </summary>
	public static void AddActivityAvatarEffect(GameObject objGo, Tab_Effect vInfo)
	{
		if (ComponentFactory.Inst.GetComponent<ObjAnimModel>(objGo) is ObjAnimModel { m_EffectLogic: var m_EffectLogic })
		{
			m_EffectLogic.PlayEffect(vInfo.EffectID);
		}
	}

	/// <summary>
	/// Picks the effect column from the other player's data in GameManager, not from objGo itself:
	/// index = (menPai / 10 − 1) · 2 + sex − 1, so menPai 20 with sex 2 gives 3. Previous effects
	/// are not cleared.
	/// </summary>
	public static void OnOtherPlayerActivityAvatarChange(GameObject objGo, int nId)
	{
		if (nId <= 0)
		{
			return;
		}
		Tab_ActivityShowBase showTab = DataInstance<Tab_ActivityShowBase>.Instance.GetDataById(nId);
		if (showTab != null)
		{
			int menPai = GameManager.gameManager.OtherPlayerData.MenPai;
			int sex = GameManager.gameManager.OtherPlayerData.Sex;
			int index = (menPai / 10 - 1) * 2 + sex - 1;
			Tab_Effect effectTab = DataInstance<Tab_Effect>.Instance.GetDataById(showTab.EffectIDList[index]);
			if (effectTab != null)
			{
				AddActivityAvatarEffect(objGo, effectTab);
			}
		}
	}

	/// <summary>
	/// Uses the same column formula as above, built from ChangeJobId and Sex. All effects on the
	/// model are cleared only when both the old and new rows exist and the old effect row is found.
	/// If the new row is missing, or nNew is not positive, the method returns early and the current
	/// effect stays.
	/// </summary>
	public static void OnPlayerActivityAvatarChange(GameObject objGo, int nOld, int nNew)
	{
		if (nNew <= 0)
		{
			return;
		}
		Tab_ActivityShowBase oldShowTab = DataInstance<Tab_ActivityShowBase>.Instance.GetDataById(nOld);
		Tab_ActivityShowBase newShowTab = DataInstance<Tab_ActivityShowBase>.Instance.GetDataById(nNew);
		int changeJobId = GameManager.gameManager.PlayerDataPool.ChangeJobId;
		int sex = GameManager.gameManager.PlayerDataPool.AttrData.Sex;
		int index = (changeJobId / 10 - 1) * 2 + sex - 1;
		if (oldShowTab != null)
		{
			if (newShowTab == null)
			{
				return;
			}
			if (DataInstance<Tab_Effect>.Instance.GetDataById(oldShowTab.EffectIDList[index]) != null && ComponentFactory.Inst.GetComponent<ObjAnimModel>(objGo) is ObjAnimModel objAnimModel)
			{
				objAnimModel.m_EffectLogic.ClearEffect();
			}
			Tab_Effect newEffectTab = DataInstance<Tab_Effect>.Instance.GetDataById(newShowTab.EffectIDList[index]);
			if (newEffectTab != null)
			{
				AddActivityAvatarEffect(objGo, newEffectTab);
			}
		}
		else
		{
			if (newShowTab == null)
			{
				return;
			}
			Tab_Effect newEffectTab = DataInstance<Tab_Effect>.Instance.GetDataById(newShowTab.EffectIDList[index]);
			if (newEffectTab != null)
			{
				AddActivityAvatarEffect(objGo, newEffectTab);
			}
		}
	}

	public static void OnActivityAvatarChange(GameObject objGo, int nOld, int nNew)
	{
		OnPlayerActivityAvatarChange(objGo, nOld, nNew);
	}

	/// <summary>
	/// True only on iOS at one of three exact resolutions with width larger than height; the same
	/// sizes with width and height swapped do not match.
	/// </summary>
	public static bool IsIphoneX()
	{
		bool result = false;
		if (EnvUtils.IsUNITY_IOS())
		{
			if (Screen.width == 2688 && Screen.height == 1242)
			{
				result = true;
			}
			if (Screen.width == 2436 && Screen.height == 1125)
			{
				result = true;
			}
			if (Screen.width == 1792 && Screen.height == 828)
			{
				result = true;
			}
		}
		return result;
	}

	/// <summary>
	/// Substring match of SystemInfo.deviceModel against each cached entry. An empty entry, from
	/// "||" or a trailing '|', matches any non-empty model, because Contains("") is true.
	/// </summary>
	public static bool IsExternScreenNotLimit()
	{
		if (externScreenNotLimit == null)
		{
			externScreenNotLimit = new List<string>(DataInstance<Tab_ClientConfig>.Instance.GetDataById(10001).StringParam.Split('|'));
		}
		for (int i = 0; i < externScreenNotLimit.Count; i++)
		{
			string deviceModel = SystemInfo.deviceModel;
			if (!string.IsNullOrEmpty(deviceModel) && deviceModel.Contains(externScreenNotLimit[i]))
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// A dead main player fails first with tip 1133. Otherwise the player must be in scene 999 or
	/// flagged IsInOtherWorld, else tip 1134. Only the first failing check shows a tip.
	/// </summary>
	public static bool CanGoBack()
	{
		bool result = true;
		if (Singleton<ObjManager>.Instance.MainPlayer.IsDie())
		{
			result = false;
			MessageTipManager.ShowTips(1133);
		}
		else if (GameManager.gameManager.RunningScene != 999 && !GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.IsInOtherWorld)
		{
			result = false;
			MessageTipManager.ShowTips(1134);
		}
		return result;
	}

	/// <summary>
	/// True when the current scene has a table row and either its Type is 7 or the player flag is
	/// set; without a row it returns false even with the flag set. Tips: activity 11 shows 99112 in
	/// scene 601 and 99115 elsewhere; otherwise a Type 9 scene, which can only get here through the
	/// flag, shows 99244; anything else shows 99115.
	/// </summary>
	public static bool IsInOtherWorld(bool showTips = true, int ActivityID = 0)
	{
		bool result = false;
		Tab_SceneClass sceneTab = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.gameManager.RunningScene);
		if (sceneTab != null && (sceneTab.Type == 7 || GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.IsInOtherWorld))
		{
			if (showTips)
			{
				if (ActivityID == 11)
				{
					if (GameManager.gameManager.RunningScene == 601)
					{
						MessageTipManager.ShowTips(99112);
					}
					else
					{
						MessageTipManager.ShowTips(99115);
					}
				}
				else if (sceneTab.Type == 9)
				{
					MessageTipManager.ShowTips(99244);
				}
				else
				{
					MessageTipManager.ShowTips(99115);
				}
			}
			result = true;
		}
		return result;
	}

	/// <summary>
	/// Inclusive scene range 160–178.
	/// </summary>
	public static bool IsPrisonScene()
	{
		if (GameManager.gameManager.RunningScene > 159 && GameManager.gameManager.RunningScene <= 178)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// Returns a pooled list with the -1 entries removed. The caller owns it until it is passed to
	/// RejectDefaultRecycleList and must not keep using it after that.
	/// </summary>
	public static List<int> RejectDefaultOnList(List<int> nList)
	{
		List<int> list = MyListPool<int>.Get();
		for (int i = 0; i < nList.Count; i++)
		{
			if (nList[i] != -1)
			{
				list.Add(nList[i]);
			}
		}
		return list;
	}

	public static void RejectDefaultRecycleList(List<int> list)
	{
		MyListPool<int>.Recycle(list);
	}

	/// <summary>
	/// Sprite per quality 0–9; any other value gets the common border sprite.
	/// </summary>
	public static string GetItemQualityContent(int nQuality)
	{
		switch (nQuality)
		{
		case 0:
			return "public_quality_0";
		case 1:
			return "public_quality_1";
		case 2:
			return "public_quality_2";
		case 3:
			return "public_quality_3";
		case 4:
			return "public_quality_4";
		case 5:
			return "public_quality_5";
		case 6:
			return "public_quality_6";
		case 7:
			return "public_quality_7";
		case 8:
			return "public_quality_8";
		case 9:
			return "public_quality_9";
		default:
			return "common_border_0";
		}
	}

	/// <summary>
	/// Bit mask with bit n set for each listed type n; types listed twice add their bit twice.
	/// </summary>
	/// <summary>The same for callers that hold the list id as an unsigned number.</summary>
	public static int GetBitNumOfItemShowTypeList(uint nId)
	{
		return GetBitNumOfItemShowTypeList((int)nId);
	}

	/// <summary>
	/// Builds the mask from the row's type list after -1 entries are removed. A repeated type
	/// carries into the next bit: [2, 2] gives 4 + 4 = 8, the same as [3]. C# masks an int shift
	/// count to its low five bits, so a type of 32 or more wraps around. The pooled list is
	/// returned after the loop.
	/// </summary>
	public static int GetBitNumOfItemShowTypeList(int nId)
	{
		int bitNum = 0;
		List<int> paramTypes = RejectDefaultOnList(DataInstance<Tab_CommonItemParamTypeList>.Instance.GetDataById(nId).ParamTypeList);
		for (int i = 0; i < paramTypes.Count; i++)
		{
			bitNum += 1 << paramTypes[i];
		}
		RejectDefaultRecycleList(paramTypes);
		return bitNum;
	}

	/// <summary>
	/// Scales against a 16:9 baseline, with the aspect ratio capped at 7:3. A wider screen
	/// stretches x: 2340×1080 gives 2.1667 / 1.7778 ≈ 1.219. An equal or narrower screen stretches
	/// y: 4:3 gives 1.7778 / 1.3333 ≈ 1.333, and exactly 16:9 gives y = 1.
	/// </summary>
	public static Vector3 GetAdapterScale()
	{
		Vector3 scale = Vector3.one;
		float f = (float)Screen.width / (float)Screen.height;
		f = Mathf.Min(f, 2.3333333f);
		float baseAspect = 1.7777778f;
		if (f > baseAspect)
		{
			scale.x = f / baseAspect;
		}
		else
		{
			scale.y = baseAspect / f;
		}
		return scale;
	}

	/// <summary>
	/// Uses the type's parameterless constructor; a type that is not a ComponentBase makes the cast
	/// throw InvalidCastException.
	/// </summary>
	public static ComponentBase Create(Type ttype, GameObject o = null)
	{
		return (ComponentBase)Activator.CreateInstance(ttype);
	}

	public static object Create(Type type)
	{
		return Activator.CreateInstance(type);
	}

	/// <summary>
	/// Unity's bool conversion treats a destroyed button as false, so only live buttons are
	/// cleared.
	/// </summary>
	public static void RemoveButtonOnClickEnvent(UIButton btn)
	{
		if ((bool)btn)
		{
			btn.onClick.Clear();
		}
	}

	public static Vector3 GetTerrainPosition(Vector3 orgPosition)
	{
		bool bHit = false;
		return GetTerrainPosition(orgPosition, out bHit);
	}

	/// <summary>
	/// Casts a ray from y = 300 straight down for 500 units, covering heights from 300 to −200,
	/// against layer mask 512, which is layer 9 alone. On a hit the height is snapped to the
	/// NavMesh and bHit is true. On a miss it ray-casts at the scene's entry point instead and
	/// keeps orgPosition's x and z with that height, leaving bHit false. Without a scene row or
	/// GameManager the input comes back unchanged.
	/// </summary>
	public static Vector3 GetTerrainPosition(Vector3 orgPosition, out bool bHit)
	{
		if (GameManager.gameManager == null)
		{
			bHit = false;
			return orgPosition;
		}
		Vector3 position = orgPosition;
		Vector3 origin = orgPosition;
		RaycastHit hitInfo;
		origin.y = 300f;
		if (Physics.Raycast(origin, -Vector3.up, out hitInfo, 500f, 512))
		{
			orgPosition.y = hitInfo.point.y;
			orgPosition.y = GetNavSampleHeight(orgPosition);
			bHit = true;
			return orgPosition;
		}
		int runningScene = GameManager.gameManager.RunningScene;
		Tab_SceneClass sceneTab = DataInstance<Tab_SceneClass>.Instance.GetDataById(runningScene);
		if (sceneTab != null)
		{
			RaycastHit hitInfo2;
			if (Physics.Raycast(new Vector3(sceneTab.Entry_x, 100f, sceneTab.Entry_z), -Vector3.up, out hitInfo2, 500f, 512))
			{
				position.y = hitInfo2.point.y;
				position.y = GetNavSampleHeight(position);
			}
			else
			{
				LogModule.ErrorLog("[GetTerrainPosition] ERROR! Not Find This Point!!!" + orgPosition);
			}
		}
		bHit = false;
		return position;
	}

	/// <summary>
	/// Takes the height of the nearest NavMesh point within 200 units, across all areas. Only y is
	/// used even when that point lies horizontally away; with no NavMesh nearby the input height is
	/// kept.
	/// </summary>
	public static float GetNavSampleHeight(Vector3 pos)
	{
		if (NavMesh.SamplePosition(pos, out var hit, 200f, -1))
		{
			return hit.position.y;
		}
		return pos.y;
	}

	/// <summary>
	/// Among rows of the same Class as nId, leftActive means one with a lower Id exists and
	/// rightActive one with a higher Id. Rows in the ladder start row's Class with an Index above
	/// that row's Index are left out. The scan stops once both flags are true.
	/// </summary>
	public static void GetArtifactLeftAndRightActive(int nId, bool nChongZhu, out bool leftActive, out bool rightActive)
	{
		leftActive = false;
		rightActive = false;
		Tab_ArtifactBase artifactTab = DataInstance<Tab_ArtifactBase>.Instance.GetDataById(nId);
		if (artifactTab == null)
		{
			return;
		}
		Tab_ArtifactBase ladderBeginData = GetLadderBeginData();
		List<Tab_ArtifactBase> listData = DataInstance<Tab_ArtifactBase>.Instance.ListData;
		for (int i = 0; i < listData.Count; i++)
		{
			if ((ladderBeginData == null || ladderBeginData.Class != listData[i].Class || listData[i].Index <= ladderBeginData.Index) && listData[i].Class == artifactTab.Class)
			{
				if (listData[i].Id < artifactTab.Id)
				{
					leftActive = true;
				}
				else if (listData[i].Id > artifactTab.Id)
				{
					rightActive = true;
				}
				if (leftActive && rightActive)
				{
					break;
				}
			}
		}
	}

	/// <summary>
	/// Reads only the first Tab_Ladder row; odd server months (January = 1) use DIdShenQi and even
	/// months use SIdShenQi.
	/// </summary>
	public static Tab_ArtifactBase GetLadderBeginData()
	{
		int artifactId = 0;
		int month = ServerTimeHelper.GetCurDateTime().Month;
		List<Tab_Ladder> listData = DataInstance<Tab_Ladder>.Instance.ListData;
		Tab_Ladder tab_Ladder = listData[0];
		if (tab_Ladder == null)
		{
			return null;
		}
		artifactId = ((month % 2 != 1) ? tab_Ladder.SIdShenQi : tab_Ladder.DIdShenQi);
		return DataInstance<Tab_ArtifactBase>.Instance.GetDataById(artifactId);
	}

	/// <summary>
	/// ConditionType 1 needs the level, 2 the YuanShen level, 3 both; any other type or a null
	/// config gives false.
	/// </summary>
	public static bool IsTowerConditionLevel(Tab_CopySceneTower config)
	{
		if (config == null)
		{
			return false;
		}
		bool levelReached = GameManager.gameManager.PlayerDataPool.AttrData.Level >= config.LevelLimit;
		bool yuanShenReached = GameManager.gameManager.PlayerDataPool.YuanShenData.YuanShenLevel >= config.YuanShenLevelLimit;
		switch (config.ConditionType)
		{
		case 1:
			return levelReached;
		case 2:
			return yuanShenReached;
		case 3:
			return levelReached && yuanShenReached;
		default:
			return false;
		}
	}

	/// <summary>
	/// CSTDataLst is keyed by level and then by condition type. The level shows a red point when it
	/// has a type-1 entry, or a type-3 entry whose YuanShen limit the player already meets; type-2
	/// entries are ignored here.
	/// </summary>
	public static bool ShowTowerRedPointByLevel(int level)
	{
		int yuanShenLevel = GameManager.gameManager.PlayerDataPool.YuanShenData.YuanShenLevel;
		if (DataOpt.CSTDataLst.TryGetValue(level, out var value))
		{
			if (value.ContainsKey(1))
			{
				return true;
			}
			if (value.TryGetValue(3, out var value2) && yuanShenLevel >= value2.YuanShenLevelLimit)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// Checks only rows whose YuanShen limit equals the given value exactly: type 2 qualifies at
	/// once and type 3 also needs the player's level.
	/// </summary>
	public static bool ShowTowerRedPointByYuanShenLevel(int yuanshenLevel)
	{
		int level = GameManager.gameManager.PlayerDataPool.AttrData.Level;
		List<Tab_CopySceneTower> listData = DataInstance<Tab_CopySceneTower>.Instance.ListData;
		for (int i = 0; i < listData.Count; i++)
		{
			Tab_CopySceneTower tab_CopySceneTower = listData[i];
			if (tab_CopySceneTower.YuanShenLevelLimit != yuanshenLevel)
			{
				continue;
			}
			if (tab_CopySceneTower.ConditionType == 2)
			{
				return true;
			}
			if (tab_CopySceneTower.ConditionType == 3 && level >= tab_CopySceneTower.LevelLimit)
			{
				return true;
			}
		}
		return false;
	}

	/// <summary>
	/// A positive level uses dictionary id 1667063 + nLevel, so level 1 reads 1667064; zero uses
	/// 2003020 and a negative level leaves the text empty. bRmoveJie drops the last character.
	/// </summary>
	public static string GetStepName(int nLevel, bool bRmoveJie = false)
	{
		string text = string.Empty;
		if (nLevel > 0)
		{
			text = StrDictionary.GetClientDictionaryString(1667063 + nLevel);
		}
		else if (nLevel == 0)
		{
			text = StrDictionary.GetClientDictionaryString(2003020);
		}
		if (bRmoveJie)
		{
			text = text.Substring(0, text.Length - 1);
		}
		return text;
	}

	/// <summary>
	/// Order matters. The two voucher checks run first and open UI 864 in mode 3 or 2 instead of
	/// paying; useeSDK skips both. Only after them does the 2-second throttle apply, so a redirect
	/// does not start the cooldown. The price sent is the row's PriceSDK and platformProductId is
	/// taken from the row when one exists.
	/// </summary>
	public static void Pay(string productName, int nProductId, int nProductCount, int nPrice, string productDesc, int nLeftCoinCount, string roleId, int nRoleLevel, string roleName, string serverId, string serverName, string vipLevel, string platformProductId, int shopId, string productQuantity, bool useeSDK = false)
	{
		Tab_RMB dataById = DataInstance<Tab_RMB>.Instance.GetDataById(nProductId);
		if (dataById != null)
		{
			platformProductId = dataById.PlatformProductId;
		}
		LogModule.DebugLog("====Pay======" + nProductId);
		int priceSDK = dataById.PriceSDK;
		// Currency type 83 is the voucher-limit balance; a threshold of 0 or less disables this
		// redirect.
		if (GameManager.gameManager.PlayerDataPool.Money.GetMoneyByType(83) >= dataById.IsCanVoucherLimitUse && dataById.IsCanVoucherLimitUse > 0 && !useeSDK)
		{
			UIManager.ShowUI(864, delegate
			{
				CEventManager.Instance.FireEvent(EEventType.Event_TraditionalPayTipUpdate, dataById, 3);
			});
			return;
		}
		if (DaiJinCount() >= dataById.IsCanVoucherUse && dataById.IsCanVoucherUse > 0 && !useeSDK)
		{
			UIManager.ShowUI(864, delegate
			{
				CEventManager.Instance.FireEvent(EEventType.Event_TraditionalPayTipUpdate, dataById, 2);
			});
			return;
		}
		if (Time.time < nextPayTime)
		{
			MessageTipManager.ShowTips(711002);
			return;
		}
		// The cooldown starts before ChanConnector.Pay is called, whatever the result of that
		// call.
		nextPayTime = Time.time + 2f;
		JsonData jsonData = new JsonData();
		jsonData["productName"] = productName;
		jsonData["productId"] = nProductId.ToString();
		jsonData["productCount"] = nProductCount;
		jsonData["price"] = priceSDK;
		jsonData["productDesc"] = productDesc;
		jsonData["leftCoinCount"] = nLeftCoinCount;
		jsonData["roleId"] = roleId;
		jsonData["roleLevel"] = nRoleLevel;
		jsonData["roleName"] = roleName;
		jsonData["serverId"] = serverId;
		jsonData["serverName"] = serverName;
		jsonData["vipLevel"] = vipLevel;
		jsonData["channelId"] = ChanConnector.GetChannelId();
		jsonData["platformProductId"] = platformProductId;
		jsonData["productQuantity"] = productQuantity;
		string text = "";
		// The callback address is filled only for channel ids "17" and "23"; every other channel
		// sends an empty string.
		if ("17" == ChanConnector.GetChannelId() || "23" == ChanConnector.GetChannelId())
		{
			text = "http://callback.quickapi.net/callback/" + ChanConnector.GetChannelId() + "/<CALLBACK_KEY>";
			Debug.Log("callBackUrl set for channel " + ChanConnector.GetChannelId());
		}
		jsonData["callBackUrl"] = text;
		ChanConnector.Pay(jsonData);
		SdkEvent.DotAdjustTrack("<ADJUST_EVENT_TOKEN>");
	}

	/// <summary>
	/// Looks up a public static method by name on EnvUtils and invokes it, so the code builds and
	/// runs whether or not EnvUtils defines it. A missing method or a null result gives false; a
	/// non-bool result throws InvalidCastException. The other Is* probes below follow the same
	/// pattern.
	/// </summary>
	public static bool IsXSB()
	{
		bool result = false;
		MethodInfo method = typeof(EnvUtils).GetMethod("IsXSB", BindingFlags.Static | BindingFlags.Public);
		if (null != method)
		{
			object obj = method.Invoke(null, null);
			if (obj != null)
			{
				result = (bool)obj;
			}
		}
		return result;
	}

	/// <summary>
	/// For refresh types 1, 2 and 3 (daily, weekly, monthly) the mission value is read in decimal
	/// parts: value / 1000 is passed to CheckRefreshTime, and the record counts only when value /
	/// 100 equals what it returns. The purchase count is then value % 100. A stale record leaves
	/// NowNum at 0 and allows buying. Types 4 and 5 use the raw value as the count. A negative MDId
	/// blocks buying; other types always allow it with MaxNum 0.
	/// </summary>
	public static bool CanRMBBuyItemByRefresh(Tab_RMB vCurRMB, out int MaxNum, out int NowNum, out int RefreshType)
	{
		bool result = true;
		int missionDataById = -1;
		int num = -1;
		RefreshType = vCurRMB.RefreshType;
		MaxNum = 0;
		NowNum = 0;
		switch (vCurRMB.RefreshType)
		{
		case 1:
			if (vCurRMB.MDId < 0)
			{
				result = false;
				break;
			}
			MaxNum = vCurRMB.LimitValue;
			missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurRMB.MDId);
			num = TimeCheckHelp.CheckRefreshTime(missionDataById / 1000, ERefreshType.Daily);
			if (missionDataById / 100 == num)
			{
				NowNum = missionDataById % 100;
				if (missionDataById % 100 >= vCurRMB.LimitValue)
				{
					result = false;
				}
			}
			break;
		case 2:
			if (vCurRMB.MDId < 0)
			{
				result = false;
				break;
			}
			MaxNum = vCurRMB.LimitValue;
			missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurRMB.MDId);
			num = TimeCheckHelp.CheckRefreshTime(missionDataById / 1000, ERefreshType.Weekly);
			if (missionDataById / 100 == num)
			{
				NowNum = missionDataById % 100;
				if (missionDataById % 100 >= vCurRMB.LimitValue)
				{
					result = false;
				}
			}
			break;
		case 3:
			if (vCurRMB.MDId < 0)
			{
				result = false;
				break;
			}
			MaxNum = vCurRMB.LimitValue;
			missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurRMB.MDId);
			num = TimeCheckHelp.CheckRefreshTime(missionDataById / 1000, ERefreshType.Month);
			if (missionDataById / 100 == num)
			{
				NowNum = missionDataById % 100;
				if (missionDataById % 100 >= vCurRMB.LimitValue)
				{
					result = false;
				}
			}
			break;
		case 4:
		case 5:
			if (vCurRMB.MDId < 0)
			{
				result = false;
				break;
			}
			MaxNum = vCurRMB.LimitValue;
			missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)vCurRMB.MDId);
			NowNum = missionDataById;
			if (missionDataById >= vCurRMB.LimitValue)
			{
				result = false;
			}
			break;
		}
		return result;
	}

	/// <summary>
	/// Probes the same EnvUtils method as IsLyBTX7.
	/// </summary>
	public static bool IsLyX7()
	{
		bool result = false;
		MethodInfo method = typeof(EnvUtils).GetMethod("IsLyBTX7", BindingFlags.Static | BindingFlags.Public);
		if (null != method)
		{
			object obj = method.Invoke(null, null);
			if (obj != null)
			{
				result = (bool)obj;
			}
		}
		return result;
	}

	/// <summary>
	/// Config row 16610's Param is an item id; returns how many of that item the backpack holds, or
	/// 0 when either row is missing.
	/// </summary>
	public static int DaiJinCount()
	{
		int result = 0;
		Tab_ClientConfig dataById = DataInstance<Tab_ClientConfig>.Instance.GetDataById(16610);
		if (dataById != null)
		{
			Tab_CommonItem dataById2 = DataInstance<Tab_CommonItem>.Instance.GetDataById(dataById.Param);
			if (dataById2 != null)
			{
				result = GameManager.gameManager.PlayerDataPool.BackPack.GetItemCountByDataId(dataById2.Id);
			}
		}
		return result;
	}

	/// <summary>
	/// Must run after the string dictionary is available and before any formatter that reads these
	/// fields.
	/// </summary>
	public static void InitCommonStr()
	{
		Ji = StrDictionary.GetClientDictionaryString(1662039);
		Day = StrDictionary.GetClientDictionaryString(1667001);
		Hour = StrDictionary.GetClientDictionaryString(1667025);
		Hour2 = StrDictionary.GetClientDictionaryString(1667002);
		Minute = StrDictionary.GetClientDictionaryString(1667026);
		Minute2 = StrDictionary.GetClientDictionaryString(1667003);
		Second = StrDictionary.GetClientDictionaryString(1667105);
		YiYi = StrDictionary.GetClientDictionaryString(2003282);
		WanYi = StrDictionary.GetClientDictionaryString(2003283);
		Yi = StrDictionary.GetClientDictionaryString(2003284);
		Wan = StrDictionary.GetClientDictionaryString(2003285);
		QianWan = StrDictionary.GetClientDictionaryString(2003286);
	}

	/// <summary>
	/// Makes the first vCount grid children active, instantiating vGo under the grid when fewer
	/// exist. Children beyond vCount are hidden and renamed "-1". itemGo is reset every pass so the
	/// next child is looked up fresh. The grid is repositioned and the scroll view reset at the end
	/// so the layout matches the new count.
	/// </summary>
	public static void FillListInfo(int vCount, GameObject vGo, UIGrid vGrid, UIScrollView vSV)
	{
		GameObject itemGo = null;
		Transform gridTrans = vGrid.transform;
		for (int i = 0; i < vCount; i++)
		{
			if (i < gridTrans.childCount)
			{
				itemGo = gridTrans.GetChild(i).gameObject;
			}
			if (itemGo == null)
			{
				itemGo = UnityEngine.Object.Instantiate(vGo, gridTrans);
			}
			itemGo.SetActive(value: true);
			itemGo = null;
		}
		for (int j = vCount; j < gridTrans.childCount; j++)
		{
			Transform child = gridTrans.GetChild(j);
			child.gameObject.SetActive(value: false);
			child.name = "-1";
		}
		vGrid.Reposition();
		vSV.ResetPosition();
	}

	/// <summary>
	/// Maps each privilege tag to a gift Type from 13 to 18 and takes the first gift of that type.
	/// It counts as bought when the mission data at the MDId of the gift's first RMB row is
	/// positive.
	/// </summary>
	public static bool IsTeQuanBought(EPrivilegeTagType ePt)
	{
		int num = 0;
		switch (ePt)
		{
		case EPrivilegeTagType.QiangHua:
			num = 13;
			break;
		case EPrivilegeTagType.XiLian:
			num = 14;
			break;
		case EPrivilegeTagType.ShenBing:
			num = 15;
			break;
		case EPrivilegeTagType.BaoShi:
			num = 16;
			break;
		case EPrivilegeTagType.ShenPu:
			num = 17;
			break;
		case EPrivilegeTagType.LingBao:
			num = 18;
			break;
		}
		Tab_IapGift2 tab_IapGift = null;
		List<Tab_IapGift2> listData = DataInstance<Tab_IapGift2>.Instance.ListData;
		for (int i = 0; i < listData.Count; i++)
		{
			Tab_IapGift2 tab_IapGift2 = listData[i];
			if (tab_IapGift2.Type == num)
			{
				tab_IapGift = tab_IapGift2;
				break;
			}
		}
		if (tab_IapGift == null)
		{
			return false;
		}
		Tab_RMB dataById = DataInstance<Tab_RMB>.Instance.GetDataById(tab_IapGift.RmbIdList[0]);
		if (dataById == null)
		{
			return false;
		}
		return GameManager.gameManager.MissionManager.Missions.GetMissionDataById((EMissionDataId)dataById.MDId) > 0;
	}

	/// <summary>
	/// Only the four listed properties are scaled, and only when the privilege is bought: QiangHua
	/// ×1.15, ShenPu and LingBao ×1.2, everything else ×1.1. The result is truncated: 1000 with
	/// QiangHua gives 1150, and 999 with ×1.1 gives 1098.
	/// </summary>
	public static int GetTeQuanAttrValue(EPropertyType property, int value, EPrivilegeTagType ept)
	{
		switch (property)
		{
		case EPropertyType.EProperty_HpMax:
		case EPropertyType.EProperty_PMAttack:
		case EPropertyType.EProperty_PMDefence:
		case EPropertyType.EProperty_StarSoulAttack:
			if (IsTeQuanBought(ept))
			{
				float num = 1.1f;
				if (ept == EPrivilegeTagType.BaoShi)
				{
					num = 1.1f;
				}
				else if (ept == EPrivilegeTagType.QiangHua)
				{
					num = 1.15f;
				}
				else if (ept == EPrivilegeTagType.ShenBing)
				{
					num = 1.1f;
				}
				else if (ept == EPrivilegeTagType.ShenPu)
				{
					num = 1.2f;
				}
				else if (ept == EPrivilegeTagType.LingBao)
				{
					num = 1.2f;
				}
				return (int)((float)value * num);
			}
			break;
		}
		return value;
	}

	/// <summary>
	/// Tries IsLyBT first and falls back to the 1Y and X7 probes, so any one of the three makes it
	/// true.
	/// </summary>
	public static bool IsLyBT()
	{
		bool result = false;
		MethodInfo method = typeof(EnvUtils).GetMethod("IsLyBT", BindingFlags.Static | BindingFlags.Public);
		if (null != method)
		{
			object obj = method.Invoke(null, null);
			if (obj != null)
			{
				result = (bool)obj;
			}
		}
		if (!result)
		{
			result = IsLyBT1Y();
		}
		if (!result)
		{
			result = IsLyBTX7();
		}
		return result;
	}

	public static bool IsLyBT1Y()
	{
		bool result = false;
		MethodInfo method = typeof(EnvUtils).GetMethod("IsLyBT1Y", BindingFlags.Static | BindingFlags.Public);
		if (null != method)
		{
			object obj = method.Invoke(null, null);
			if (obj != null)
			{
				result = (bool)obj;
			}
		}
		return result;
	}

	public static bool IsLyBTX7()
	{
		bool result = false;
		MethodInfo method = typeof(EnvUtils).GetMethod("IsLyBTX7", BindingFlags.Static | BindingFlags.Public);
		if (null != method)
		{
			object obj = method.Invoke(null, null);
			if (obj != null)
			{
				result = (bool)obj;
			}
		}
		return result;
	}

	public static bool IsLyBTGO()
	{
		bool result = false;
		MethodInfo method = typeof(EnvUtils).GetMethod("IsLyBTGO", BindingFlags.Static | BindingFlags.Public);
		if (null != method)
		{
			object obj = method.Invoke(null, null);
			if (obj != null)
			{
				result = (bool)obj;
			}
		}
		return result;
	}

	public static bool IsLySZCX()
	{
		bool result = false;
		MethodInfo method = typeof(EnvUtils).GetMethod("IsLySZCX", BindingFlags.Static | BindingFlags.Public);
		if (null != method)
		{
			object obj = method.Invoke(null, null);
			if (obj != null)
			{
				result = (bool)obj;
			}
		}
		return result;
	}

	public static bool IsLyManDi()
	{
		bool result = false;
		MethodInfo method = typeof(EnvUtils).GetMethod("IsLyManDi", BindingFlags.Static | BindingFlags.Public);
		if (null != method)
		{
			object obj = method.Invoke(null, null);
			if (obj != null)
			{
				result = (bool)obj;
			}
		}
		return result;
	}

	/// <summary>
	/// Reads static field m_CDNURL_1 of URLConfig at any visibility; empty when the field is
	/// missing or null.
	/// </summary>
	public static string GetCDNURL()
	{
		string result = string.Empty;
		FieldInfo field = typeof(URLConfig).GetField("m_CDNURL_1", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.FlattenHierarchy);
		if (null != field)
		{
			object value = field.GetValue(null);
			if (value != null)
			{
				result = (string)value;
			}
		}
		return result;
	}

	/// <summary>
	/// Probes the same EnvUtils method as IsLySZCX.
	/// </summary>
	public static bool CanVisitCDN()
	{
		bool result = false;
		MethodInfo method = typeof(EnvUtils).GetMethod("IsLySZCX", BindingFlags.Static | BindingFlags.Public);
		if (null != method)
		{
			object obj = method.Invoke(null, null);
			if (obj != null)
			{
				result = (bool)obj;
			}
		}
		return result;
	}

	public static bool IsCollectDataTb()
	{
		bool result = false;
		MethodInfo method = typeof(EnvUtils).GetMethod("IsCollectDataTb", BindingFlags.Static | BindingFlags.Public);
		if (null != method)
		{
			object obj = method.Invoke(null, null);
			if (obj != null)
			{
				result = (bool)obj;
			}
		}
		return result;
	}

	public static bool IsCollectLostData()
	{
		bool result = false;
		MethodInfo method = typeof(EnvUtils).GetMethod("IsCollectLostData", BindingFlags.Static | BindingFlags.Public);
		if (null != method)
		{
			object obj = method.Invoke(null, null);
			if (obj != null)
			{
				result = (bool)obj;
			}
		}
		return result;
	}

	public static bool IsCollectEditorRes()
	{
		bool result = false;
		MethodInfo method = typeof(EnvUtils).GetMethod("IsCollectEditorRes", BindingFlags.Static | BindingFlags.Public);
		if (null != method)
		{
			object obj = method.Invoke(null, null);
			if (obj != null)
			{
				result = (bool)obj;
			}
		}
		return result;
	}

	/// <summary>
	/// Outside development builds and the editor it returns false before any reflection runs.
	/// </summary>
	public static bool IsShowDisLog()
	{
		if (!EnvUtils.IsDEVELOPMENT_BUILD() && !EnvUtils.IsUnity_Editor())
		{
			return false;
		}
		bool result = false;
		MethodInfo method = typeof(GfxLogicBrige).GetMethod("IsShowDisLog", BindingFlags.Static | BindingFlags.Public);
		if (null != method)
		{
			object obj = method.Invoke(null, null);
			if (obj != null)
			{
				result = (bool)obj;
			}
		}
		return result;
	}

	public static void SetFakeObjCameraAllowHDR(bool isShow)
	{
		if (GameManager.gameManager.ActiveScene.FakeObjCam != null)
		{
			GameManager.gameManager.ActiveScene.FakeObjCam.allowHDR = isShow;
		}
	}

	/// <summary>
	/// Looks for FakeObjTrans's parent, then "ModelBg", then "Camera". As a side effect each call
	/// sets that camera's targetTexture to GameManager's FakeTexture before returning it.
	/// </summary>
	public static Camera GetModelPlaneCamera()
	{
		Transform modelBgTrans = GameManager.gameManager.ActiveScene.FakeObjTrans.transform.parent.Find("ModelBg");
		if (null == modelBgTrans)
		{
			return null;
		}
		Transform cameraTrans = modelBgTrans.transform.Find("Camera");
		if (null == cameraTrans)
		{
			return null;
		}
		UnityEngine.Camera modelCamera = cameraTrans.gameObject.GetComponent<UnityEngine.Camera>();
		if (modelCamera != null)
		{
			modelCamera.targetTexture = GameManager.gameManager.FakeTexture;
			return modelCamera;
		}
		return null;
	}

	/// <summary>
	/// Keeps the tens of MenPai and adds value: MenPai 23 with value 2 looks up id 22. Without a
	/// row, the number itself is returned as text.
	/// </summary>
	public static string GetAdvancedNameByChangeJob(int value)
	{
		int changeJobId = GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 * 10 + value;
		Tab_ChangeJobBase changeJobTab = DataInstance<Tab_ChangeJobBase>.Instance.GetDataById(changeJobId);
		if (changeJobTab != null)
		{
			return changeJobTab.AdvancedName;
		}
		return value.ToString();
	}

	/// <summary>
	/// Changes the layer only of objects that carry a Renderer, inactive ones included; objects
	/// without a Renderer keep their layer.
	/// </summary>
	public static void SetLayer(GameObject root, int layer)
	{
		Renderer[] componentsInChildren = root.GetComponentsInChildren<Renderer>(includeInactive: true);
		for (int i = 0; i < componentsInChildren.Length; i++)
		{
			componentsInChildren[i].gameObject.layer = layer;
		}
	}

	/// <summary>
	/// Steps, in order: read the field list, Dispose if IDisposable, remove a ComponentBase from
	/// all three timer lists, then set every reference-type instance field except strings to null.
	/// Value-type and string fields keep their values. GetFields on the runtime type returns its
	/// own private fields but not private fields declared in base classes.
	/// </summary>
	public static void SetFieldsToNull(object obj)
	{
		if (obj == null)
		{
			throw new ArgumentNullException("obj");
		}
		FieldInfo[] fields = obj.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if (obj is IDisposable disposable)
		{
			disposable.Dispose();
		}
		ComponentBase componentBase = obj as ComponentBase;
		if (componentBase != null)
		{
			TimerManager.Inst.RemoveUpdateTimer(UpdateTimerType.OneThousand, componentBase);
			TimerManager.Inst.RemoveUpdateTimer(UpdateTimerType.NotTimer, componentBase);
			TimerManager.Inst.RemoveUpdateTimer(UpdateTimerType.FRAME, componentBase);
		}
		for (int i = 0; i < fields.Length; i++)
		{
			FieldInfo fieldInfo = fields[i];
			if (!fieldInfo.FieldType.IsValueType && !(fieldInfo.FieldType == typeof(string)))
			{
				fieldInfo.SetValue(obj, null);
			}
		}
	}

	/// <summary>
	/// Duplicate RMB ids produce duplicate entries; rows missing from Tab_RMB are skipped.
	/// </summary>
	public static List<int> GetCanBuyVIPCardMDList()
	{
		List<int> list = new List<int>();
		List<int> list2 = new List<int>();
		List<Tab_VIPPower> listData = DataInstance<Tab_VIPPower>.Instance.ListData;
		for (int i = 0; i < listData.Count; i++)
		{
			if (listData[i].RMBID != -1)
			{
				list2.Add(listData[i].RMBID);
			}
		}
		Tab_RMB tab_RMB = null;
		for (int j = 0; j < list2.Count; j++)
		{
			tab_RMB = DataInstance<Tab_RMB>.Instance.GetDataById(list2[j]);
			if (tab_RMB != null)
			{
				list.Add(tab_RMB.MDId);
			}
		}
		return list;
	}

	/// <summary>
	/// Matches rows whose Id / 100 or Id / 1000 equals type, so type 5 matches ids 500–599 and
	/// 5000–5999. The last matching row in table order with a ShowLevel other than -1 wins; with
	/// none, 0 is returned.
	/// </summary>
	public static int GetConGiftShowLevel(EConPurchaseType type)
	{
		int result = 0;
		List<Tab_ContinuousGiftBags> listData = DataInstance<Tab_ContinuousGiftBags>.Instance.ListData;
		for (int i = 0; i < listData.Count; i++)
		{
			if (listData[i].Id / 1000 == (int)type || listData[i].Id / 100 == (int)type)
			{
				if (listData[i].ShowLevel != -1)
				{
					result = listData[i].ShowLevel;
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Follows row 1 to its RMB row and returns that row's MDId, or -1 when either row is missing.
	/// </summary>
	public static int GetYuanBaoInvestRMBMDID()
	{
		Tab_SYHYuanBaoInvestType dataById = DataInstance<Tab_SYHYuanBaoInvestType>.Instance.GetDataById(1);
		if (dataById != null)
		{
			Tab_RMB dataById2 = DataInstance<Tab_RMB>.Instance.GetDataById(dataById.RMBID);
			if (dataById2 != null)
			{
				return dataById2.MDId;
			}
		}
		return -1;
	}

	public static List<int> GetFirstRechargeMDList()
	{
		List<int> list = new List<int>();
		List<Tab_OperationActivityGift> listData = DataInstance<Tab_OperationActivityGift>.Instance.ListData;
		Tab_RMB tab_RMB = null;
		for (int i = 0; i < listData.Count; i++)
		{
			if (listData[i].RMBID != -1)
			{
				tab_RMB = DataInstance<Tab_RMB>.Instance.GetDataById(listData[i].RMBID);
				if (tab_RMB != null)
				{
					list.Add(tab_RMB.MDId);
				}
			}
		}
		return list;
	}

	/// <summary>
	/// True once the total recharge mission value reaches config row 2800's Param; false when that
	/// row is missing.
	/// </summary>
	public static bool CanShowGiftBox()
	{
		int missionDataById = GameManager.gameManager.MissionManager.Missions.GetMissionDataById(EMissionDataId.EMD_TotalRMBRechargeMoney);
		Tab_ClientConfig dataById = DataInstance<Tab_ClientConfig>.Instance.GetDataById(2800);
		if (dataById != null && missionDataById >= dataById.Param)
		{
			return true;
		}
		return false;
	}

	/// <summary>
	/// The row id is vTypeIndex * 100, which matches GetConGiftShowLevel's Id / 100 test. The
	/// update event fires in the UI callback, after the panel is shown.
	/// </summary>
	public static void GoToConPurchaseUI(int vTypeIndex)
	{
		Tab_ContinuousGiftBags dataById = DataInstance<Tab_ContinuousGiftBags>.Instance.GetDataById(vTypeIndex * 100);
		if (dataById != null)
		{
			UIManager.ShowUI(dataById.UiInfoId, delegate
			{
				CEventManager.Instance.FireEvent(EEventType.Event_ConPurchaseUpdate, vTypeIndex);
			});
		}
	}

	/// <summary>
	/// BeginSample and EndSample must be called in pairs. Both test IsuseProfiler separately, so
	/// the flag must not change between the two calls.
	/// </summary>
	public static void BeginSample(string tName)
	{
		if (GameManager.IsuseProfiler)
		{
			ProfilerUtil.BeginSample(tName);
		}
	}

	public static void EndSample()
	{
		if (GameManager.IsuseProfiler)
		{
			ProfilerUtil.EndSample();
		}
	}

	public static void GCCollect()
	{
	}

	public static bool IsTiShenFu()
	{
		return GameManager.IsTiShenFu;
	}

	/// <summary>
	/// Both this and IsNewTiShen3 return IsTiShenFu unchanged.
	/// </summary>
	public static bool IsFuncTmpClose()
	{
		return IsTiShenFu();
	}

	public static bool IsNewTiShen3()
	{
		return IsTiShenFu();
	}

	/// <summary>
	/// The preference flag is set before the reflective call, so it is stored even when EnvUtils
	/// has no CreateReporter. The returned value is cast to bool and discarded, and a non-bool
	/// result throws.
	/// </summary>
	public static void CreateReporter()
	{
		PlayerPreferenceData.ShowReporterOnStart = true;
		MethodInfo method = typeof(EnvUtils).GetMethod("CreateReporter", BindingFlags.Static | BindingFlags.Public);
		if (null != method)
		{
			object obj = method.Invoke(null, null);
			if (obj != null)
			{
				_ = (bool)obj;
			}
		}
	}

	/// <summary>
	/// Epoch base for GetAnsiDateTime; its Unspecified kind is treated as UTC when converted to
	/// local time.
	/// </summary>
	private static DateTime m_startTime = new DateTime(1970, 1, 1);

	/// <summary>
	/// One block reused by ResetMaterial and OnLoadEquipStarEffect. Each use refills it from the
	/// renderer with GetPropertyBlock before setting values, so values set for one renderer do not
	/// carry over to the next.
	/// </summary>
	private static MaterialPropertyBlock m_prop = new MaterialPropertyBlock();
}
