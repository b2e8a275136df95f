using System;
using System.Threading.Tasks;
using GARVEVEX.Foundation.Core.Attributes;
using GARVEVEX.Foundation.Scanning.Interfaces;
using GARVEVEX.Foundation.Scanning.Models;

namespace GARVEVEX.Foundation.Scanning.Services
{
	/// <summary>
	/// No scanning service.
	/// </summary>
	public class NoScanningService : AbstractScanningService
	{
		[Preserve]
		public NoScanningService()
		{
		}

		public override string ServiceName => "NONE";

		/// <summary>
		/// Read never calls the callback, so callers waiting on it never get a result.
		/// </summary>
		public override void Read(Action<BarcodeResult> onRead) { }
		/// <summary>
		/// Returns a completed task with a null result; callers must
		/// check the result for null.
		/// </summary>
		public override Task<BarcodeResult> ReadAsync() => Task.FromResult<BarcodeResult>(null);

		/// <summary>
		/// Reports that the scanner cannot be enabled.
		/// </summary>
		public override bool EnableScanner(bool enable) => false;
		public override bool HasPhysicalScanner() => false;
		public override bool IsEnabled() => false;
		public override void DisconnectScanner() { }
		public override void ConnectScanner() { }
		public override void ShutdownScanner() { }
	}
}
