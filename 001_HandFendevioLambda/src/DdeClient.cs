/*
 * Sends execute commands to a DDE server as a client through the Windows DDEML API. DdeClient
 * keeps the instance id and conversation handle between calls, and the calls must come in order:
 * Initialize, Connect, any number of Execute, Disconnect, then Uninitialize. Each step checks the
 * _initialized and _connected flags and throws a plain Exception when called out of order.
 * Commands go out as null-terminated Shift_JIS text. Ddeml declares the user32 entry points, the
 * callback delegate and the constants the client passes.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Hand.Fendevio.Lambda {
	public class DdeClient : IDisposable {

		private bool _initialized = false;
		private bool _connected = false;
		/// <summary>
		/// DDEML instance id; string handles and DdeGetLastError queries are tied to it.
		/// </summary>
		private int _instance_id;
		/// <summary>
		/// Valid only while _connected is true.
		/// </summary>
		private IntPtr _conversation_handle;
		// Held for the instance's life: native code calls it until Uninitialize.
		private Ddeml.DdeCallback _callback;

		public DdeClient() {
		}

		/// <summary>
		/// Releases nothing, so callers must still call Disconnect and Uninitialize themselves.
		/// </summary>
		public void Dispose() {
		}

		/// <summary>
		/// afCmd goes straight to DdeInitialize, for example APPCMD_CLIENTONLY (16). Failure is
		/// detected by id staying 0, not by DdeInitialize's return value.
		/// </summary>
		public void Initialize(int afCmd) {
			int id = 0;
			_callback = new Ddeml.DdeCallback(_dde_call_back);
			Ddeml.DdeInitialize(
				ref id,
				_callback,
				afCmd,
				0
			);
			if (id == 0)
				throw new Exception(string.Format("DDE初期化エラー"));
			_instance_id = id;
			_initialized = true;
		}

		public void Connect(string service, string topic) {
			if (!_initialized || _connected)
				throw new Exception(string.Format("DDE接続エラー(1)"));

			// The string handles are needed only by DdeConnect, so both are freed right after it,
			// whether or not a conversation was made. CP_WINANSI matches the Ansi marshalling of
			// the string argument.
			IntPtr hsz1 = Ddeml.DdeCreateStringHandle(this._instance_id, service, Ddeml.CP_WINANSI);
			IntPtr hsz2 = Ddeml.DdeCreateStringHandle(this._instance_id, topic, Ddeml.CP_WINANSI);
			IntPtr conversation_handle = Ddeml.DdeConnect(this._instance_id, hsz1, hsz2, IntPtr.Zero);
			Ddeml.DdeFreeStringHandle(this._instance_id, hsz2);
			Ddeml.DdeFreeStringHandle(this._instance_id, hsz1);
			if (conversation_handle == IntPtr.Zero) {
				int e = Ddeml.DdeGetLastError(this._instance_id);
				// For DMLERR_NO_CONV_ESTABLISHED (16394, shown as 0x400a) the instance is
				// uninitialized before throwing, so a retry must call Initialize again. After any
				// other error the instance stays initialized and Connect alone can be retried.
				if (e == Ddeml.DMLERR_NO_CONV_ESTABLISHED) {
					this.Uninitialize();
					throw new Exception(string.Format(
						"DDE接続エラー(3) error=0x{0:x}" + Environment.NewLine + "Adobe Reader等でダイアログが表示されているため処理できません"
						, e));
				}
				throw new Exception(string.Format("DDE接続エラー(2) error=0x{0:x}", e));
			}
			else {
				_conversation_handle = conversation_handle;
				_connected = true;
			}
		}

		public void Execute(string command) {
			// Uses a 10000 ms timeout.
			this.Execute(command, 10000);
		}

		public void Execute(string command, int timeout) {
			if (!_initialized || !_connected)
				throw new Exception(string.Format("DDE実行エラー(1)"));
			// The 255 limit is checked on the character count before encoding, so the number of
			// bytes sent can differ.
			if (command.Length > Ddeml.MAX_STRING_SIZE)
				throw new Exception(string.Format("DDE実行エラー(2) Length={0}", command.Length));
			if (timeout <= 0)
				throw new Exception(string.Format("DDE実行エラー(3) timeout={0}", timeout));


			// The appended "\0" null-terminates the CF_TEXT data and is counted in data.Length:
			// "ABC" goes out as 4 bytes.
			byte[] data = Encoding.GetEncoding("shift_jis").GetBytes(command + "\0");
			int result = 0;
			// XTYP_EXECUTE with no item string handle; the result word written into result is not
			// inspected afterwards.
			IntPtr r = Ddeml.DdeClientTransaction(
				data,
				data.Length,
				_conversation_handle,
				IntPtr.Zero,
				Ddeml.CF_TEXT,
				Ddeml.XTYP_EXECUTE,
				timeout,
				ref result
			);
			if (r == IntPtr.Zero) {
				int error = Ddeml.DdeGetLastError(this._instance_id);
				// A zero return is ignored when the error is NOTPROCESSED, REENTRANCY or
				// NO_CONV_ESTABLISHED, so Execute returns normally in those cases. Every other
				// error throws with the code in hex.
				if (
					error != Ddeml.DMLERR_NOTPROCESSED
					&& error != Ddeml.DMLERR_REENTRANCY
					&& error != Ddeml.DMLERR_NO_CONV_ESTABLISHED
				)
					throw new Exception(string.Format("DDE実行エラー(4) error=0x{0:x}", error));
			}
		}

		public void Disconnect() {
			if (!_initialized || !_connected)
				throw new Exception(string.Format("DDE終了エラー(1)"));
			// The result of DdeDisconnect is not checked; _connected is cleared regardless.
			Ddeml.DdeDisconnect(_conversation_handle);
			_connected = false;
		}

		/// <summary>
		/// Leaves _connected unchanged, so Disconnect must come first. If Uninitialize runs while
		/// connected, a later Initialize and then Connect throws DDE接続エラー(1).
		/// </summary>
		public void Uninitialize() {
			if (!_initialized)
				throw new Exception(string.Format("DDE終了エラー(2)"));
			Ddeml.DdeUninitialize(_instance_id);
			_initialized = false;
		}

		/// <summary>
		/// Returns IntPtr.Zero for every transaction type; no callback is acted on here.
		/// </summary>
		private System.IntPtr _dde_call_back(int uType, int uFmt, System.IntPtr hConv, System.IntPtr hsz1, System.IntPtr hsz2, System.IntPtr hData, System.IntPtr dwData1, System.IntPtr dwData2) {
			return IntPtr.Zero;
		}

	}

	#region Ddeml.cs
	/// <summary>
	/// Constants match the ddeml.h values. XTYP_ codes combine an XCLASS_ flag with a type number
	/// in bits 4 to 7: XTYP_EXECUTE 16464 is 0x4050, i.e. XCLASS_FLAGS 0x4000 plus 0x50, and (0x50
	/// &amp; XTYP_MASK) &gt;&gt; XTYP_SHIFT gives 5. DMLERR_ codes run from DMLERR_FIRST 16384 to
	/// DMLERR_LAST 16401.
	/// </summary>
	public class Ddeml {

		public const int MAX_STRING_SIZE = 255;
		public const int APPCMD_CLIENTONLY = 16;
		public const int APPCMD_FILTERINITS = 32;
		public const int APPCMD_MASK = 4080;
		public const int APPCLASS_STANDARD = 0;
		public const int APPCLASS_MONITOR = 1;
		public const int APPCLASS_MASK = 15;
		public const int CF_TEXT = 1;
		public const int CP_WINANSI = 1004;
		public const int CP_WINUNICODE = 1200;
		public const int DDE_FACK = 32768;
		public const int DDE_FBUSY = 16384;
		public const int DDE_FDEFERUPD = 16384;
		public const int DDE_FACKREQ = 32768;
		public const int DDE_FRELEASE = 8192;
		public const int DDE_FREQUESTED = 4096;
		public const int DDE_FAPPSTATUS = 255;
		public const int DDE_FNOTPROCESSED = 0;
		public const int DMLERR_NO_ERROR = 0;
		public const int DMLERR_FIRST = 16384;
		public const int DMLERR_ADVACKTIMEOUT = 16384;
		public const int DMLERR_BUSY = 16385;
		public const int DMLERR_DATAACKTIMEOUT = 16386;
		public const int DMLERR_DLL_NOT_INITIALIZED = 16387;
		public const int DMLERR_DLL_USAGE = 16388;
		public const int DMLERR_EXECACKTIMEOUT = 16389;
		public const int DMLERR_INVALIDPARAMETER = 16390;
		public const int DMLERR_LOW_MEMORY = 16391;
		public const int DMLERR_MEMORY_ERROR = 16392;
		public const int DMLERR_NOTPROCESSED = 16393;
		public const int DMLERR_NO_CONV_ESTABLISHED = 16394;
		public const int DMLERR_POKEACKTIMEOUT = 16395;
		public const int DMLERR_POSTMSG_FAILED = 16396;
		public const int DMLERR_REENTRANCY = 16397;
		public const int DMLERR_SERVER_DIED = 16398;
		public const int DMLERR_SYS_ERROR = 16399;
		public const int DMLERR_UNADVACKTIMEOUT = 16400;
		public const int DMLERR_UNFOUND_QUEUE_ID = 16401;
		public const int DMLERR_LAST = 16401;
		public const int XTYPF_NOBLOCK = 2;
		public const int XTYPF_NODATA = 4;
		public const int XTYPF_ACKREQ = 8;
		public const int XCLASS_MASK = 64512;
		public const int XCLASS_BOOL = 4096;
		public const int XCLASS_DATA = 8192;
		public const int XCLASS_FLAGS = 16384;
		public const int XCLASS_NOTIFICATION = 32768;
		public const int XTYP_ERROR = 32770;
		public const int XTYP_ADVDATA = 16400;
		public const int XTYP_ADVREQ = 8226;
		public const int XTYP_ADVSTART = 4144;
		public const int XTYP_ADVSTOP = 32832;
		public const int XTYP_EXECUTE = 16464;
		public const int XTYP_CONNECT = 4194;
		public const int XTYP_CONNECT_CONFIRM = 32882;
		public const int XTYP_XACT_COMPLETE = 32896;
		public const int XTYP_POKE = 16528;
		public const int XTYP_REGISTER = 32930;
		public const int XTYP_REQUEST = 8368;
		public const int XTYP_DISCONNECT = 32962;
		public const int XTYP_UNREGISTER = 32978;
		public const int XTYP_WILDCONNECT = 8418;
		public const int XTYP_MONITOR = 33010;
		public const int XTYP_MASK = 240;
		public const int XTYP_SHIFT = 4;

		/// <summary>
		/// This IntPtr form takes a native buffer or data handle. The byte[] overload below lets
		/// the marshaller pass a managed array, as Execute does.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Ansi)]
		public static extern IntPtr DdeClientTransaction(
				IntPtr pData,
				int cbData,
				IntPtr hConv,
				IntPtr hszItem,
				int wFmt,
				int wType,
				int dwTimeout,
				ref int pdwResult);
		[DllImport("user32.dll", CharSet = CharSet.Ansi)]
		public static extern IntPtr DdeClientTransaction(
				byte[] pData,
				int cbData,
				IntPtr hConv,
				IntPtr hszItem,
				int wFmt,
				int wType,
				int dwTimeout,
				ref int pdwResult);
		[DllImport("user32.dll", CharSet = CharSet.Ansi)]
		public static extern IntPtr DdeConnect(
				int idInst,
				IntPtr hszService,
				IntPtr hszTopic,
				IntPtr pCC);
		/// <summary>
		/// CharSet.Ansi marshals psz as ANSI text, which suits CP_WINANSI as Connect passes it.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Ansi)]
		public static extern IntPtr DdeCreateStringHandle(
				int idInst,
				string psz,
				int iCodePage);
		[DllImport("user32.dll", CharSet = CharSet.Ansi)]
		public static extern bool DdeDisconnect(
				IntPtr hConv);
		[DllImport("user32.dll", CharSet = CharSet.Ansi)]
		public static extern bool DdeFreeStringHandle(
				int idInst,
				IntPtr hsz);
		[DllImport("user32.dll", CharSet = CharSet.Ansi)]
		public static extern int DdeGetLastError(
				int idInst);
		/// <summary>
		/// pidInst must be 0 on entry for a new instance and receives the id. ulRes is reserved and
		/// is passed as 0.
		/// </summary>
		[DllImport("user32.dll", CharSet = CharSet.Ansi)]
		public static extern int DdeInitialize(
				ref int pidInst,
				DdeCallback pfnCallback,
				int afCmd,
				int ulRes);
		[DllImport("user32.dll", CharSet = CharSet.Ansi)]
		public static extern bool DdeUninitialize(
				int idInst);
		public delegate IntPtr DdeCallback(
				int uType,
				int uFmt,
				IntPtr hConv,
				IntPtr hsz1,
				IntPtr hsz2,
				IntPtr hData,
				IntPtr dwData1,
				IntPtr dwData2);
	}
	#endregion
}
